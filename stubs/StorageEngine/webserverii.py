# Stand-in for the storage engine (the outside program the service starts as
# "python SE\webserverii.py <port>"), written from its callers: 065 Api.cs, 047
# TorlaNorFoldersManager / TorlaNorFolderContactXML / TorlaNorFolderMailDir and 045 backup.
# Python 3, standard library only.  One HTTP/1.0 request per connection:
#   GET /<command>/<param>/<param>... HTTP/1.0
# Replies "HTTP/1.0 200 OK", a Content-Type line and the result as body; errors are "400 <reason>" or
# "404 <reason>" (the client raises StorageEngineException(reason)).  Larger parameters and
# results travel as files in the temp folder given to "init"; a file name is joined to that
# folder by plain concatenation, as Api.CreateParameterFile does.
# Mailboxes: <mailbox>/<domain>/<account>/<folder>/{new,cur,tmp,index}.  System folders keep
# their lowercase names; other folders get a ".mail" or ".contacts" suffix, subfolders are
# nested inside their parent.  A message is the file <uid>_<flags> (in new/ while recent, else
# cur/); flags: priority h/n/l, then '#' recent, 'u' unread, 'f' flagged, 'r' replied,
# 'w' forwarded, 'd' draft, 'x' deleted.  A contact is cur/<uid>.contact, "label, value" lines.
# index/uidnext holds the next UID, index/name the folder's display name.
# Listens on 127.0.0.1, on <port> .. <port>+N-1 where N is read from
# variable.storage.engine.count as the client reads it (absent: 1, above 32: 8).
import email
import email.header
import email.utils
import os
import shutil
import socketserver
import sys
import tempfile
import threading
import time
import uuid
from urllib.parse import unquote

SYSTEM_FOLDERS = {"inbox": "mail", "drafts": "mail", "sent items": "mail", "deleted items": "mail",
                  "junk": "mail", "personal address book": "contacts"}
NEW_USER_FOLDERS = ["Inbox", "Drafts", "Sent Items", "Deleted Items", "Junk", "Personal Address Book"]
SUFFIX = {"mail": ".mail", "contacts": ".contacts"}
FLAG_CHARS = [("RECENT", "#"), ("UNREAD", "u"), ("FLAGGED", "f"), ("REPLIED", "r"),
              ("FORWARDED", "w"), ("DRAFT", "d"), ("DELETED", "x")]
PRIORITY_CHARS = {"HIGHPRIORITY": "h", "NORMALPRIORITY": "n", "LOWPRIORITY": "l"}

LOCK = threading.RLock()
STATE = {"mailbox": os.path.join(os.getcwd(), "Mailbox"), "temp": tempfile.gettempdir() + os.sep}
BACKUPS = {}
SERVERS = []


class SEError(Exception):
    def __init__(self, code, reason):
        Exception.__init__(self, reason)
        self.code = code
        self.reason = reason


def native(path):
    # The engine is written for Windows paths; on this machine '\' separates folders too.
    return path.replace("\\", os.sep) if os.sep != "\\" else path


# ---------------------------------------------------------------- temp folder exchange
def temp_path(name):
    if not name or "/" in name or "\\" in name:
        raise SEError(400, "Invalid parameter file name")
    return STATE["temp"] + name


def read_param_file(name):
    try:
        with open(temp_path(name), encoding="utf-8-sig") as f:
            return [line.rstrip("\r\n") for line in f]
    except OSError:
        raise SEError(404, "Parameter file not found")


def write_result_file(lines, ext=".temp"):
    name = uuid.uuid4().hex + ext
    with open(temp_path(name), "w", encoding="utf-8", newline="\r\n") as f:
        for line in lines:
            f.write(line + "\n")
    return name


# ---------------------------------------------------------------- accounts and folders
def account_dir(acct, must_exist=True):
    if acct.count("@") != 1:
        raise SEError(400, "Invalid account")
    account, domain = acct.split("@")
    if not account or not domain or account in (".", "..") or domain in (".", ".."):
        raise SEError(400, "Invalid account")
    path = os.path.join(native(STATE["mailbox"]), domain.lower(), account)
    if must_exist and not os.path.isdir(path):
        raise SEError(404, "Unknown account")
    return path


def split_folder(name):
    parts = [p for p in name.replace("/", "\\").split("\\") if p]
    if not parts or any(p in (".", "..") for p in parts):
        raise SEError(400, "Invalid folder name")
    return parts


def folder_kind(acct_dir, name):
    """Returns (path, type) of an existing folder, or None."""
    parts = split_folder(name)
    first = parts[0].lower()
    candidates = [(first, SYSTEM_FOLDERS[first])] if first in SYSTEM_FOLDERS else []
    candidates += [(first + SUFFIX[t], t) for t in ("mail", "contacts")]
    for dirname, ftype in candidates:
        path = os.path.join(acct_dir, dirname)
        for part in parts[1:]:
            path = os.path.join(path, part.lower() + SUFFIX[ftype])
        if os.path.isdir(path):
            return path, ftype
    return None


def folder_path(acct_dir, name, ftype):
    parts = split_folder(name)
    first = parts[0].lower()
    path = os.path.join(acct_dir, first if SYSTEM_FOLDERS.get(first) == ftype else first + SUFFIX[ftype])
    for part in parts[1:]:
        path = os.path.join(path, part.lower() + SUFFIX[ftype])
    return path


def get_folder(acct, name, ftype=None):
    found = folder_kind(account_dir(acct), name)
    if found is None or (ftype is not None and found[1] != ftype):
        raise SEError(404, "Folder not found")
    return found[0]


def new_folder_uid():
    # A folder's UID is its IMAP UIDVALIDITY: a positive 31-bit number.
    return str(uuid.uuid4().int % 2147483646 + 1)


def make_folder(path, display):
    for sub in ("new", "cur", "tmp", "index"):
        os.makedirs(os.path.join(path, sub), exist_ok=True)
    with open(os.path.join(path, "index", "name"), "w", encoding="utf-8") as f:
        f.write(display)
    with open(os.path.join(path, "index", "uid"), "w") as f:
        f.write(new_folder_uid())


def display_name(path, ftype):
    try:
        with open(os.path.join(path, "index", "name"), encoding="utf-8") as f:
            return f.read().strip()
    except OSError:
        base = os.path.basename(path)
        return base[:-len(SUFFIX[ftype])] if base.endswith(SUFFIX[ftype]) else base


def folder_uid(path):
    uid_file = os.path.join(path, "index", "uid")
    try:
        with open(uid_file) as f:
            return f.read().strip()
    except OSError:
        os.makedirs(os.path.dirname(uid_file), exist_ok=True)
        uid = new_folder_uid()
        with open(uid_file, "w") as f:
            f.write(uid)
        return uid


def walk_folders(acct_dir, ftype_filter):
    """Yields (name with '\\' separators, type, path), each root before its subfolders."""
    def children(path, prefix, ftype):
        for entry in sorted(os.listdir(path)):
            sub = os.path.join(path, entry)
            if os.path.isdir(sub) and entry.endswith(SUFFIX[ftype]):
                name = prefix + "\\" + display_name(sub, ftype)
                yield name, ftype, sub
                yield from children(sub, name, ftype)

    for entry in sorted(os.listdir(acct_dir)):
        path = os.path.join(acct_dir, entry)
        if not os.path.isdir(path):
            continue
        ftype = SYSTEM_FOLDERS.get(entry)
        if ftype is None:
            ftype = next((t for t, s in SUFFIX.items() if entry.endswith(s)), None)
        if ftype is None or ftype_filter not in ("all", ftype):
            continue
        name = display_name(path, ftype)
        yield name, ftype, path
        yield from children(path, name, ftype)


def next_uid(path):
    uid_file = os.path.join(path, "index", "uidnext")
    try:
        with open(uid_file) as f:
            uid = int(f.read().strip() or "1")
    except (OSError, ValueError):
        uid = 1 + max([int(u) for u in item_uids(path)] or [0])
    return uid


def take_uid(path):
    uid = next_uid(path)
    os.makedirs(os.path.join(path, "index"), exist_ok=True)
    with open(os.path.join(path, "index", "uidnext"), "w") as f:
        f.write(str(uid + 1))
    return str(uid)


def item_uids(path):
    uids = []
    for sub in ("new", "cur"):
        d = os.path.join(path, sub)
        if os.path.isdir(d):
            for entry in os.listdir(d):
                head = entry.split("_")[0].split(".")[0]
                if head.isdigit():
                    uids.append(head)
    return uids


def folder_type_stats(acct, ftype):
    acct_dir = account_dir(acct)
    folders, items, size = 0, 0, 0
    for _, _, path in walk_folders(acct_dir, ftype):
        folders += 1
        for sub in ("new", "cur"):
            d = os.path.join(path, sub)
            if os.path.isdir(d):
                for entry in os.listdir(d):
                    items += 1
                    size += os.path.getsize(os.path.join(d, entry))
    return folders, items, size


# ---------------------------------------------------------------- mail messages
def mail_files(path):
    """{uid: (file path, flags)} of the messages of a folder."""
    result = {}
    for sub in ("new", "cur"):
        d = os.path.join(path, sub)
        if os.path.isdir(d):
            for entry in os.listdir(d):
                uid, _, flags = entry.partition("_")
                if uid.isdigit():
                    result[uid] = (os.path.join(d, entry), flags)
    return result


def mail_name(path, uid, flags):
    return os.path.join(path, "new" if "#" in flags else "cur", "%s_%s" % (uid, flags))


def flags_from_header(msg_file):
    with open(msg_file, "rb") as f:
        msg = email.message_from_binary_file(f)
    prio = (msg.get("X-Priority") or "3").strip()[:1]
    return {"1": "h", "2": "h", "4": "l", "5": "l"}.get(prio, "n") + "#u"


def store_mail(path, source, flags):
    uid = take_uid(path)
    tmp = os.path.join(path, "tmp", uid)
    shutil.copy2(source, tmp)
    os.replace(tmp, mail_name(path, uid, flags))
    return uid


def change_flags(flags, values):
    chars = set(flags[1:])
    prio = flags[:1] or "n"
    for key, value in values.items():
        if key == "PRIORITY":
            if value not in PRIORITY_CHARS:
                raise SEError(400, "Invalid attribute value")
            prio = PRIORITY_CHARS[value]
            continue
        char = dict(FLAG_CHARS).get(key)
        if char is None:
            continue
        if value == "SET":
            chars.add(char)
        elif value == "NOTSET":
            chars.discard(char)
        else:
            raise SEError(400, "Invalid attribute value")
    return prio + "".join(c for _, c in FLAG_CHARS if c in chars)


def decoded_header(msg, name):
    value = msg.get(name)
    if value is None:
        return ""
    try:
        return str(email.header.make_header(email.header.decode_header(str(value))))
    except Exception:
        return str(value)


def mail_headers(msg_file):
    with open(msg_file, "rb") as f:
        return email.message_from_binary_file(f)


def sort_value(key, uid, msg_file, flags):
    if key == "Id":
        return int(uid)
    if key == "Size":
        return os.path.getsize(msg_file)
    if key == "Received":
        return os.path.getmtime(msg_file)
    marks = {"Flagged": "f", "Forwarded": "w", "Replied": "r", "Unread": "u"}
    if key in marks:
        return marks[key] in flags
    if key == "Priority":
        return {"h": 0, "n": 1, "l": 2}.get(flags[:1], 1)
    msg = mail_headers(msg_file)
    if key == "Attachment":
        return msg.get_content_type() == "multipart/mixed"
    if key == "Sent":
        try:
            return email.utils.parsedate_to_datetime(msg.get("Date")).timestamp()
        except Exception:
            return 0.0
    return decoded_header(msg, {"To": "To", "From": "From", "Subject": "Subject"}.get(key, "Subject")).lower()


def sorted_mails(path, key, direction):
    files = mail_files(path)
    uids = sorted(files, key=int)
    uids.sort(key=lambda u: sort_value(key, u, files[u][0], files[u][1]),
              reverse=direction.lower().startswith("desc"))
    return uids, files


def mail_record(uid, entry):
    return "%s,%s,%s" % (uid, entry[1], entry[0])


def mail_text(msg):
    text = [decoded_header(msg, h) for h in ("Subject", "From", "To", "Cc")]
    for part in msg.walk():
        if part.get_content_maintype() == "text":
            try:
                text.append(part.get_payload(decode=True).decode(part.get_content_charset() or "latin-1", "replace"))
            except Exception:
                pass
    return "\n".join(text).lower()


# ---------------------------------------------------------------- contacts
def contact_files(path):
    d = os.path.join(path, "cur")
    result = {}
    if os.path.isdir(d):
        for entry in os.listdir(d):
            if entry.endswith(".contact"):
                result[entry[:-len(".contact")]] = os.path.join(d, entry)
    return result


def read_record(file_name):
    with open(file_name, encoding="utf-8") as f:
        return [line.rstrip("\r\n") for line in f if line.strip()]


def write_record(file_name, lines):
    with open(file_name, "w", encoding="utf-8") as f:
        for line in lines:
            f.write(line + "\n")


def record_value(lines, label):
    for line in lines:
        key, _, value = line.partition(",")
        if key.strip() == label:
            return value.strip()
    return None


def split_records(lines):
    records, current = [], []
    for line in lines:
        if not line.strip():
            continue
        if line.split(",")[0].strip() == "n" and current:
            records.append(current)
            current = []
        current.append(line)
    if current:
        records.append(current)
    return records


def store_contact(path, record):
    uid = take_uid(path)
    record = ["uid, " + uid] + [l for l in record if l.split(",")[0].strip() != "uid"]
    write_record(os.path.join(path, "cur", uid + ".contact"), record)
    return uid


def contact_summary(uid, lines):
    last = (record_value(lines, "n") or "").split(",")[0].strip()
    mail = record_value(lines, "email") or ""
    if mail == "-distrib-@list":
        return "%s:%s" % (uid, last)
    name = record_value(lines, "fn")
    if not name or name == "~NULL":
        first = ((record_value(lines, "n") or ",").split(",") + [""])[1].strip()
        name = " ".join(p for p in (first, last) if p and p != "~NULL")
    return "%s:%s <%s>" % (uid, name, "" if mail == "~NULL" else mail)


# ---------------------------------------------------------------- commands
def cmd_init(arg):
    mailbox, _, temp = arg.rpartition("|")
    if not mailbox:
        raise SEError(400, "Invalid init parameters")
    STATE["mailbox"] = native(mailbox).rstrip("\\/") or os.sep
    STATE["temp"] = temp
    os.makedirs(native(STATE["mailbox"]), exist_ok=True)
    return "Success"


def cmd_inituser(acct):
    acct_dir = account_dir(acct, must_exist=False)
    for name in NEW_USER_FOLDERS:
        path = os.path.join(acct_dir, name.lower())
        # A folder made by hand (e.g. by the migration) before the account is set up completely.
        if not os.path.isfile(os.path.join(path, "index", "name")):
            make_folder(path, name)
    return "Success"


def cmd_checkmailbox(acct, folder):
    return "true" if folder_kind(account_dir(acct), folder) is not None else "false"


def cmd_getfolderitemscount(acct, ftype):
    return str(folder_type_stats(acct, ftype)[1])


def cmd_getfolderscount(acct, ftype):
    return str(folder_type_stats(acct, ftype)[0])


def cmd_getfoldersizeinbytes(acct, ftype):
    return str(folder_type_stats(acct, ftype)[2])


def cmd_getfoldernames(acct, ftype, tag):
    lines = ["%s,%s,%s" % (name, t, folder_uid(path)) for name, t, path in walk_folders(account_dir(acct), ftype)]
    return write_result_file(lines)


def cmd_addfolder(acct, pfile):
    params = read_param_file(pfile)
    name, ftype = params[0], (params[1] if len(params) > 1 else "mail")
    if ftype not in SUFFIX:
        raise SEError(400, "Invalid folder type")
    acct_dir = account_dir(acct)
    if folder_kind(acct_dir, name) is not None:
        return "Folder already exists"
    path = folder_path(acct_dir, name, ftype)
    if not os.path.isdir(os.path.dirname(path)):
        raise SEError(404, "Parent folder not found")
    make_folder(path, split_folder(name)[-1])
    return "Success"


def cmd_deletefolder(acct, pfile):
    params = read_param_file(pfile)
    path = get_folder(acct, params[0], params[1] if len(params) > 1 else None)
    if os.path.basename(path) in SYSTEM_FOLDERS:
        raise SEError(400, "Permanent folder")
    shutil.rmtree(path)
    return "Success"


def cmd_renamefolder(acct, pfile):
    old, new = read_param_file(pfile)[:2]
    acct_dir = account_dir(acct)
    found = folder_kind(acct_dir, old)
    if found is None:
        raise SEError(404, "Folder not found")
    if folder_kind(acct_dir, new) is not None:
        return "Folder already exists"
    target = folder_path(acct_dir, new, found[1])
    if os.path.basename(found[0]) in SYSTEM_FOLDERS or os.path.basename(target) in SYSTEM_FOLDERS:
        raise SEError(400, "Permanent folder")
    if not os.path.isdir(os.path.dirname(target)):
        raise SEError(404, "Parent folder not found")
    os.rename(found[0], target)
    with open(os.path.join(target, "index", "name"), "w", encoding="utf-8") as f:
        f.write(split_folder(new)[-1])
    return "Success"


def cmd_add(acct, folder, mfile):
    path = get_folder(acct, folder, "mail")
    source = temp_path(mfile)
    if not os.path.isfile(source):
        raise SEError(404, "Parameter file not found")
    return store_mail(path, source, flags_from_header(source))


def cmd_setmailattr(acct, pfile, afile):
    params = read_param_file(pfile)
    path = get_folder(acct, params[0], "mail")
    values = {}
    for line in read_param_file(afile):
        key, _, value = line.partition(",")
        if key.strip():
            values[key.strip()] = value.strip()
    files = mail_files(path)
    for uid in [u.strip() for u in params[1:] if u.strip()]:
        if uid not in files:
            raise SEError(404, "Item not found")
        flags = change_flags(files[uid][1], values)
        os.rename(files[uid][0], mail_name(path, uid, flags))
    return "Success"


def cmd_clearmail(acct, folder):
    path = get_folder(acct, folder, "mail")
    for entry in mail_files(path).values():
        os.remove(entry[0])
    return "Success"


def cmd_deletemail(acct, folder, ufile):
    files = mail_files(get_folder(acct, folder, "mail"))
    done = []
    for uid in [u.strip() for u in read_param_file(ufile) if u.strip()]:
        if uid in files:
            os.remove(files.pop(uid)[0])
            done.append(uid)
    return " ".join(done)


def copy_move_mail(acct, pfile, ufile, move):
    src_folder, dest_acct, dest_folder = read_param_file(pfile)[:3]
    src = get_folder(acct, src_folder, "mail")
    dest = get_folder(dest_acct, dest_folder, "mail")
    files = mail_files(src)
    done = []
    for uid in [u.strip() for u in read_param_file(ufile) if u.strip()]:
        if uid in files:
            done.append(store_mail(dest, files[uid][0], files[uid][1]))
            if move:
                os.remove(files.pop(uid)[0])
    return " ".join(done)


def cmd_copymail(acct, pfile, ufile):
    return copy_move_mail(acct, pfile, ufile, False)


def cmd_movemail(acct, pfile, ufile):
    return copy_move_mail(acct, pfile, ufile, True)


def cmd_getmail(acct, folder, uid):
    files = mail_files(get_folder(acct, folder, "mail"))
    return mail_record(uid, files[uid]) if uid in files else "None"


def cmd_getmaillist(acct, pfile):
    params = read_param_file(pfile) + ["", "", "", "Id", "Ascending"]
    folder, page, per_page, key, direction = params[:5]
    uids, files = sorted_mails(get_folder(acct, folder, "mail"), key or "Id", direction)
    page, per_page = int(page), int(per_page)
    chosen = uids[page * per_page:(page + 1) * per_page] if per_page > 0 and page >= 0 else []
    if not chosen:
        return "empty.file"
    return write_result_file([mail_record(u, files[u]) for u in chosen])


def adjacent_mail(acct, pfile, step):
    params = read_param_file(pfile) + ["", "", "Id", "Ascending"]
    folder, uid, key, direction = params[:4]
    uids, files = sorted_mails(get_folder(acct, folder, "mail"), key or "Id", direction)
    if uid not in uids:
        return "None"
    index = uids.index(uid) + step
    return mail_record(uids[index], files[uids[index]]) if 0 <= index < len(uids) else "None"


def cmd_getnextmail(acct, pfile):
    return adjacent_mail(acct, pfile, 1)


def cmd_getpreviousmail(acct, pfile):
    return adjacent_mail(acct, pfile, -1)


def cmd_countmail(acct, folder):
    return str(len(mail_files(get_folder(acct, folder, "mail"))))


def cmd_countunreadmail(acct, folder):
    return str(sum(1 for e in mail_files(get_folder(acct, folder, "mail")).values() if "u" in e[1]))


def cmd_getmailsizeinbytes(acct, folder):
    return str(sum(os.path.getsize(e[0]) for e in mail_files(get_folder(acct, folder, "mail")).values()))


def cmd_getnextuid(acct, folder):
    return str(next_uid(get_folder(acct, folder, "mail")))


def mail_matches(msg_file, msg, criteria):
    # criteria: WebMail's search, "Field,value" lines (From, To, Subject, Body: contains;
    # DateNewer, DateOlder: yyyy-mm-dd bounds of the day received, both included).
    day = time.strftime("%Y-%m-%d", time.localtime(os.path.getmtime(msg_file)))
    for field, value in criteria:
        value = value.strip().lower()
        if field == "DateNewer":
            found = day >= value
        elif field == "DateOlder":
            found = day <= value
        elif field == "Body":
            found = value in mail_text(msg)
        else:
            found = value in decoded_header(msg, field).lower()
        if not found:
            return False
    return True


def mail_summary(uid, entry, msg):
    # A search hit as WebMail reads it: uid||from||to||subject||size||date||file||received||
    # priority||flagged||attachment||replied||forwarded||unread||category.
    msg_file, flags = entry
    try:
        sent = email.utils.parsedate_to_datetime(msg.get("Date")).strftime("%Y-%m-%dT%H:%M:%S")
    except Exception:
        sent = ""
    fields = [uid] + [" ".join(decoded_header(msg, h).split()) for h in ("From", "To", "Subject")]
    fields += [str(os.path.getsize(msg_file)), sent, msg_file,
               time.strftime("%Y-%m-%dT%H:%M:%S", time.localtime(os.path.getmtime(msg_file))),
               {"h": "1", "l": "5"}.get(flags[:1], "3"), str("f" in flags[1:]),
               str(msg.get_content_type() == "multipart/mixed"), str("r" in flags[1:]),
               str("w" in flags[1:]), str("u" in flags[1:]), ""]
    return "||".join(f.replace("||", "| |") for f in fields)


def cmd_mailsearch(acct, folder, text):
    criteria = [line.split(",", 1) for line in text.strip('"').splitlines() if "," in line]
    files = mail_files(get_folder(acct, folder, "mail"))
    hits = []
    for u in sorted(files, key=int):
        msg = mail_headers(files[u][0])
        if mail_matches(files[u][0], msg, criteria):
            hits.append(mail_summary(u, files[u], msg))
    return "\r\n".join(hits)


def cmd_addcontact(acct, folder, cfile):
    path = get_folder(acct, folder, "contacts")
    uids = [store_contact(path, r) for r in split_records(read_param_file(cfile))]
    if len(uids) == 1:
        return uids[0]
    return write_result_file(uids) if uids else ""


def cmd_setcontactattr(acct, pfile, afile):
    folder, uid = read_param_file(pfile)[:2]
    files = contact_files(get_folder(acct, folder, "contacts"))
    if uid not in files:
        raise SEError(404, "Item not found")
    lines = read_record(files[uid])
    for change in read_param_file(afile):
        label = change.split(",")[0].strip()
        if not label or label == "uid":
            continue
        idx = [i for i, l in enumerate(lines) if l.split(",")[0].strip() == label]
        if idx:
            lines[idx[0]] = change
        else:
            lines.append(change)
    write_record(files[uid], lines)
    return "Success"


def cmd_clearcontact(acct, folder):
    for file_name in contact_files(get_folder(acct, folder, "contacts")).values():
        os.remove(file_name)
    return "Success"


def cmd_deletecontact(acct, folder, ufile):
    files = contact_files(get_folder(acct, folder, "contacts"))
    done = []
    for uid in [u.strip() for u in read_param_file(ufile) if u.strip()]:
        if uid in files:
            os.remove(files.pop(uid))
            done.append(uid)
    return " ".join(done)


def cmd_getcontact(acct, folder, uid):
    files = contact_files(get_folder(acct, folder, "contacts"))
    if uid not in files:
        return "None"
    return write_result_file(read_record(files[uid]), ".contact")


def cmd_getcontactlist(acct, pfile):
    params = read_param_file(pfile) + ["", "", "", "uid"]
    folder, page, per_page, key = params[:4]
    files = contact_files(get_folder(acct, folder, "contacts"))
    records = {u: read_record(f) for u, f in files.items()}

    def sort_key(uid):
        if key in ("", "uid"):
            return (0, int(uid), "")
        return (0, 0, (record_value(records[uid], key) or "").replace("~NULL", "").lower())
    uids = sorted(sorted(records, key=int), key=sort_key)
    page, per_page = int(page), int(per_page)
    chosen = uids[page * per_page:(page + 1) * per_page] if per_page > 0 and page >= 0 else []
    if not chosen:
        return "empty.file"
    lines = []
    for uid in chosen:
        lines += records[uid] + [""]
    return write_result_file(lines, ".contactlist")


def cmd_countcontact(acct, folder):
    return str(len(contact_files(get_folder(acct, folder, "contacts"))))


def cmd_contactsearch(acct, folder, text):
    text = text.strip('"').lower()
    files = contact_files(get_folder(acct, folder, "contacts"))
    hits = []
    for uid in sorted(files, key=int):
        record = read_record(files[uid])
        line = contact_summary(uid, record)
        if not text or text in line.partition(":")[2].lower():
            # A list's line goes on with its members (UIDs in psnl-notes), each ",UID:Name <email>".
            if record_value(record, "email") == "-distrib-@list":
                members = [m.strip() for m in (record_value(record, "psnl-notes") or "").split(",")]
                line += "".join("," + contact_summary(m, read_record(files[m])) for m in members if m in files)
            hits.append(line)
    return "\r\n".join(hits)


def copy_move_contact(acct, pfile, ufile, move):
    src_folder, dest_acct, dest_folder = read_param_file(pfile)[:3]
    files = contact_files(get_folder(acct, src_folder, "contacts"))
    dest = get_folder(dest_acct, dest_folder, "contacts")
    done = []
    for uid in [u.strip() for u in read_param_file(ufile) if u.strip()]:
        if uid in files:
            done.append(store_contact(dest, read_record(files[uid])))
            if move:
                os.remove(files.pop(uid))
    return " ".join(done)


def cmd_copycontact(acct, pfile, ufile):
    return copy_move_contact(acct, pfile, ufile, False)


def cmd_movecontact(acct, pfile, ufile):
    return copy_move_contact(acct, pfile, ufile, True)


# ---------------------------------------------------------------- backup
def run_backup(token, interval_days, limit_hours, src, dest, excluded):
    """Mirrors src into dest: new and changed files are copied; files gone from src stay in the
    backup for the rollback interval (days), then are removed.  The duration limit is in hours
    (0 = none); reaching it ends the run with -1."""
    state = BACKUPS[token]
    try:
        files = []
        for root, dirs, names in os.walk(src):
            rel_root = os.path.relpath(root, src)
            dirs[:] = [d for d in dirs if os.path.normcase(os.path.normpath(os.path.join(rel_root, d))) not in excluded]
            files += [os.path.join(rel_root, n) for n in names
                      if os.path.normcase(os.path.normpath(os.path.join(rel_root, n))) not in excluded]
        started = time.time()
        for i, rel in enumerate(files):
            if limit_hours > 0 and time.time() - started > limit_hours * 3600:
                state["status"] = -1
                return
            source, target = os.path.join(src, rel), os.path.normpath(os.path.join(dest, rel))
            if not os.path.exists(target) or os.path.getmtime(target) < os.path.getmtime(source) \
                    or os.path.getsize(target) != os.path.getsize(source):
                os.makedirs(os.path.dirname(target), exist_ok=True)
                shutil.copy2(source, target)
            state["status"] = min(99, (i + 1) * 100 // (len(files) + 1))
        kept = set(os.path.normpath(os.path.join(dest, rel)) for rel in files)
        for root, _, names in os.walk(dest):
            for name in names:
                target = os.path.join(root, name)
                if target not in kept and time.time() - os.path.getmtime(target) > interval_days * 86400:
                    os.remove(target)
        state["status"] = 100
    except Exception:
        state["status"] = -1


def split_two_paths(segments):
    # Each path is one segment on Windows; a POSIX path adds '/' segments, so the second
    # absolute path begins after an empty segment.
    if len(segments) == 2:
        return segments[0], segments[1]
    for i in range(1, len(segments)):
        if segments[i] == "" and i + 1 < len(segments):
            return "/".join(segments[:i]), "/" + "/".join(segments[i + 1:])
    return segments[0], "/".join(segments[1:])


def cmd_backup(*params):
    if len(params) < 4:
        raise SEError(400, "Invalid backup parameters")
    interval, limit = float(params[0]), float(params[1])
    src, dest = (native(p).rstrip("\\/") for p in split_two_paths(list(params[2:])))
    if not os.path.isdir(src):
        raise SEError(404, "Source folder not found")
    excluded = set()
    try:
        with open(STATE["temp"] + "ExcludeFile.txt", encoding="utf-8-sig") as f:
            excluded = set(os.path.normcase(os.path.normpath(native(l.strip()))) for l in f if l.strip())
    except OSError:
        pass
    token = len(BACKUPS) + 1
    BACKUPS[token] = {"status": 0}
    threading.Thread(target=run_backup, args=(token, interval, limit, src, dest, excluded), daemon=True).start()
    return "[%d,0]" % token


def cmd_backupstatus(token):
    state = BACKUPS.get(int(token)) if token.isdigit() else None
    if state is None:
        raise SEError(404, "Unknown backup token")
    return str(state["status"])


def cmd_quit(*params):
    threading.Thread(target=lambda: [time.sleep(0.5)] + [s.shutdown() for s in SERVERS], daemon=True).start()
    return "Success"


# Commands whose folder name (the given position) may itself hold '/' segments.
FOLDER_PARAM = {"checkmailbox": 1, "add": 1, "clearmail": 1, "deletemail": 1, "getmail": 1,
                "countmail": 1, "countunreadmail": 1, "getmailsizeinbytes": 1, "getnextuid": 1,
                "mailsearch": 1, "addcontact": 1, "clearcontact": 1, "deletecontact": 1,
                "getcontact": 1, "countcontact": 1, "contactsearch": 1}
NO_LOCK = {"backupstatus"}


def dispatch(path):
    segments = unquote(path.lstrip("/"), encoding="utf-8", errors="replace").split("/")
    name, params = segments[0].lower(), segments[1:]
    if name == "init":
        return cmd_init("/".join(params))
    func = globals().get("cmd_" + name)
    if func is None or not name.isalnum():
        raise SEError(404, "Unknown command")
    if params == [""]:
        params = []
    if name in FOLDER_PARAM:
        arity = func.__code__.co_argcount
        pos = FOLDER_PARAM[name]
        extra = len(params) - arity
        if extra > 0:
            params = params[:pos] + ["\\".join(params[pos:pos + extra + 1])] + params[pos + extra + 1:]
    if func.__code__.co_flags & 0x04 == 0 and len(params) != func.__code__.co_argcount:
        raise SEError(400, "Wrong number of parameters")
    if name in NO_LOCK:
        return func(*params)
    with LOCK:
        return func(*params)


class Handler(socketserver.StreamRequestHandler):
    def handle(self):
        line = self.rfile.readline(65536).decode("latin-1").strip()
        while True:
            header = self.rfile.readline(65536)
            if not header or not header.strip():
                break
        method, _, rest = line.partition(" ")
        target = rest.rsplit(" HTTP/", 1)[0] if " HTTP/" in rest else rest
        try:
            if method != "GET":
                raise SEError(400, "Bad request")
            code, reason, body = 200, "OK", dispatch(target)
        except SEError as e:
            code, reason, body = e.code, e.reason, ""
        except (ValueError, IndexError, OSError) as e:
            code, reason, body = 400, "Bad request: %s" % str(e).replace("\r", " ").replace("\n", " "), ""
        # A header line must follow the status line: the client trims the reply and needs two
        # lines to read the status of an empty body.
        head = "HTTP/1.0 %d %s\r\nContent-Type: text/plain; charset=utf-8\r\n\r\n" % (code, reason)
        self.wfile.write(head.encode("utf-8") + body.encode("utf-8"))


class Server(socketserver.ThreadingTCPServer):
    daemon_threads = True
    allow_reuse_address = True


def instance_count():
    for folder in (os.getcwd(), os.path.dirname(os.path.dirname(os.path.abspath(__file__)))):
        try:
            with open(os.path.join(folder, "variable.storage.engine.count")) as f:
                count = int(f.readline().strip())
            return 8 if count > 32 else max(count, 1)
        except (OSError, ValueError):
            continue
    return 1


def main():
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 12080
    for i in range(instance_count()):
        SERVERS.append(Server(("127.0.0.1", port + i), Handler))
    threads = [threading.Thread(target=s.serve_forever) for s in SERVERS]
    for t in threads:
        t.start()
    for t in threads:
        t.join()


if __name__ == "__main__":
    main()
