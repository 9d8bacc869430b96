// Scripts.Scripts.ErrorHandler.js: the script of the same name that the pages reference (the original is not in the repository).
