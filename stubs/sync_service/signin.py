#!/usr/bin/env python3
"""Stand-in for signing in to WelveTix: creates an account on the sync service (stand-in) and
writes the signed-in user where WelveTix reads it, Belnoto's data folder's welvetix_user.json.
Usage: signin.py USER_NAME; the account has no sync licence; the data folder is
$HOME/.config/Belnoto5."""
import json, os, ssl, sys, urllib.parse, urllib.request

URL = "https://sync-service.example/login/sync/index.php"

fields = {"create_account": "1", "user_name": sys.argv[1]}
context = ssl.create_default_context(cafile="/etc/ssl/certs/ca-certificates.crt")
reply = urllib.request.urlopen(URL, urllib.parse.urlencode(fields).encode(), context=context).read().decode()
if not reply.startswith("success:"):
    sys.exit("sign-in failed: " + reply)
user = {"user_id": "", "user_name": "", "session_key": "", "session_value": "", "machine_id": "", "machine_name": "",
        "mac_address": "", "guid": "", "machines_running_sync": ""}
user.update(json.loads(reply[len("success:"):]))
folder = os.path.join(os.environ["HOME"], ".config", "Belnoto5")
os.makedirs(folder, exist_ok=True)
with open(os.path.join(folder, "welvetix_user.json"), "w") as f:
    json.dump([user], f)
print("signed in as", user["user_name"], "(user", user["user_id"] + ")")
