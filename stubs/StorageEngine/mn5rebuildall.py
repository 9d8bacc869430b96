# Stand-in for the storage engine's re-index tool (the migration wizard runs
# "python SE\mn5rebuildall.pyc <mailbox>" after copying mail files), written from its callers:
# 060 MigrationEngine / DurationEstimator.  Python 3, standard library only.
# The wizard drops each mail as <mailbox>/<domain>/<account>/<folder>/new/<file>_{p}<flags>
# (p: 1 high, 3 normal, 5 low; flags g flagged, f replied/forwarded, a attachment, u unread,
# @ draft, # recent, ! deleted).  Each such file is renamed into the layout webserverii.py
# serves, <uid>_<priority h/n/l><flags # u f r w d x> in new/ (recent) or cur/, with the
# folder's index/uidnext advanced.  One line "<account>@<domain>" is printed per account.
import os
import re
import sys

DROPPED = re.compile(r"^(.*)_\{(\d)\}([gfau@#!]*)$")
PRIORITY = {"1": "h", "2": "h", "4": "l", "5": "l"}
FLAGS = [("#", "#"), ("u", "u"), ("g", "f"), ("f", "r"), ("@", "d"), ("!", "x")]


def next_uid(folder):
    uid_file = os.path.join(folder, "index", "uidnext")
    try:
        with open(uid_file) as f:
            return int(f.read().strip() or "1")
    except (OSError, ValueError):
        uids = [int(e.split("_")[0]) for sub in ("new", "cur") if os.path.isdir(os.path.join(folder, sub))
                for e in os.listdir(os.path.join(folder, sub)) if e.split("_")[0].isdigit()]
        return 1 + max(uids or [0])


def index_folder(folder):
    new = os.path.join(folder, "new")
    if not os.path.isdir(new):
        return
    for sub in ("cur", "tmp", "index"):
        os.makedirs(os.path.join(folder, sub), exist_ok=True)
    uid = next_uid(folder)
    for entry in sorted(os.listdir(new)):
        match = DROPPED.match(entry)
        if entry.split("_")[0].isdigit() or not match:
            continue
        flags = PRIORITY.get(match.group(2), "n") + "".join(c for m, c in FLAGS if m in match.group(3))
        target = os.path.join(folder, "new" if "#" in flags else "cur", "%d_%s" % (uid, flags))
        os.replace(os.path.join(new, entry), target)
        uid += 1
    with open(os.path.join(folder, "index", "uidnext"), "w") as f:
        f.write(str(uid))


def main():
    mailbox = sys.argv[1] if len(sys.argv) > 1 else "."
    for domain in sorted(os.listdir(mailbox)):
        domain_dir = os.path.join(mailbox, domain)
        if not os.path.isdir(domain_dir):
            continue
        for account in sorted(os.listdir(domain_dir)):
            account_dir = os.path.join(domain_dir, account)
            if not os.path.isdir(account_dir):
                continue
            for path, dirs, _ in os.walk(account_dir):
                dirs[:] = [d for d in dirs if d not in ("new", "cur", "tmp", "index")]
                index_folder(path)
            print("%s@%s" % (account, domain), flush=True)


if __name__ == "__main__":
    main()
