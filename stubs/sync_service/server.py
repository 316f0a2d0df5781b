#!/usr/bin/env python3
"""Stand-in for the WelveTix sync service at https://sync-service.example/login/sync/index.php.
It keeps accounts with their sync licence, their machines and each machine's last upload in a
JSON state file, read on each request, and answers the POSTs WelveTix sends with "success..." or
"error:...". A new account has no sync licence (a purchase); nothing a user runs grants one: a
test grants it by setting the account's "licence" to "yes but has never run sync" in the file.
Run stubs/setup_hosts.sh first (host name and certificate). Usage: server.py STATE_FILE [ADDRESS]"""
import http.server, json, os, secrets, ssl, sys, threading, time, urllib.parse

CERT = "/var/lib/belnoto-stand-ins/server.pem"
LICENSED = ("true", "yes but has never run sync")
UNLICENSED = "no licence purchased"
lock = threading.Lock()


def load(path):
    try:
        with open(path) as f:
            return json.load(f)
    except (OSError, ValueError):
        return {"accounts": {}}


def save(path, state):
    with open(path + ".tmp", "w") as f:
        json.dump(state, f)
    os.replace(path + ".tmp", path)


def answer(state, form):
    """The reply to one POST; changes state in place."""
    if form.get("create_account") == "1":
        user_id = str(len(state["accounts"]) + 1)
        account = {"user_id": user_id, "user_name": form.get("user_name", ""), "session_key": "belnoto_session",
                   "session_value": secrets.token_hex(16), "licence": UNLICENSED,
                   "machines": {}, "last_machine": ""}
        state["accounts"][user_id] = account
        return "success:" + json.dumps({k: account[k] for k in ("user_id", "user_name", "session_key", "session_value")})

    account = state["accounts"].get(form.get("user_id", ""))
    if not account or form.get("session_key") != account["session_key"] or form.get("session_value") != account["session_value"]:
        return "error:Your session has expired. Please sign in again."
    machine_id = form.get("machine_id", "")

    if form.get("check_sync") == "1":
        return "success:" + json.dumps({"sync_response": account["licence"], "machines_running_sync": ",".join(account["machines"])})
    if form.get("added_sync_to_machine") == "1":
        if account["licence"] not in LICENSED:
            return "error:You do not have a license available to run WelveTix on this machine."
        if not machine_id:
            return "error:The machine ID is empty."
        machine = account["machines"].setdefault(machine_id, {"data": None, "uploaded": 0})
        machine.update(machine_name=form.get("machine_name", ""), mac_address=form.get("mac_address", ""))
        return "success"
    if form.get("upload") == "1":
        if machine_id not in account["machines"]:
            return "error:This machine is not set up for sync."
        account["machines"][machine_id].update(data=json.loads(form.get("data", "{}")), uploaded=time.time())
        account["last_machine"] = machine_id
        if account["licence"] == LICENSED[1]:
            account["licence"] = "true"
        return "success"
    if form.get("download_settings") == "1":
        wanted = form.get("download_machine_id") or account["last_machine"]
        machine = account["machines"].get(wanted)
        if not machine or machine["data"] is None:
            return "error:No settings have been synced from " + (wanted or "any machine") + " yet."
        return "success:" + json.dumps(machine["data"])
    return "error:Unknown request."


class Handler(http.server.BaseHTTPRequestHandler):
    def log_message(self, format, *args):
        pass

    state_file = ""

    def do_POST(self):
        length = int(self.headers.get("Content-Length", 0))
        form = {k: v[0] for k, v in urllib.parse.parse_qs(self.rfile.read(length).decode(), keep_blank_values=True).items()}
        if self.path != "/login/sync/index.php":
            reply, status = "error:not found", 404
        else:
            with lock:
                state = load(self.state_file)
                reply, status = answer(state, form), 200
                save(self.state_file, state)
        body = reply.encode()
        self.send_response(status)
        self.send_header("Content-Type", "text/plain; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


if __name__ == "__main__":
    Handler.state_file = sys.argv[1]
    server = http.server.ThreadingHTTPServer((sys.argv[2] if len(sys.argv) > 2 else "127.0.0.3", 443), Handler)
    context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
    context.load_cert_chain(CERT)
    server.socket = context.wrap_socket(server.socket, server_side=True)
    server.serve_forever()
