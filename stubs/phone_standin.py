#!/usr/bin/env python3
"""Phone stand-in for ValdaTra.

A stand-in for a BlackBerry 10 phone's USB-networking web service, for running and testing
ValdaTra without a phone. It is not the phone's real software: it answers the requests that
class `Phone` (src/ValdaTra.cs) sends, in the formats that class parses, and keeps a little
real state (password and retries, installed packages, backup data, restored data).

  http://ADDRESS:HTTP_PORT/cgi-bin/discovery.cgi         device characteristics
  https://ADDRESS:HTTPS_PORT/cgi-bin/login.cgi           password challenge / session cookie
  https://ADDRESS:HTTPS_PORT/cgi-bin/dynamicProperties.cgi
  https://ADDRESS:HTTPS_PORT/cgi-bin/backup.cgi          backup list, backup, restore
  https://ADDRESS:HTTPS_PORT/cgi-bin/update.cgi          install .bar files, delete packages

Start:  python3 stubs/phone_standin.py --address 127.0.0.2 [--http-port 80] [--https-port 443]
        [--password PW] [--retries 10] [--bbid ID] [--state-dir DIR]
It binds on the given loopback address only, makes a throw-away self-signed certificate with
the `openssl` command, and prints "ready" on stdout once both ports listen. Requests are logged
on stderr. Standard library only.
"""
import argparse
import base64
import hashlib
import http.cookies
import ipaddress
import json
import os
import secrets
import shutil
import signal
import ssl
import subprocess
import sys
import tempfile
import threading
import zipfile
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit
from xml.sax.saxutils import escape

CATEGORIES = {"app": "Apps Data", "media": "Media Files", "settings": "Settings"}
COUNTS = {"media": 24, "settings": 57}
SIZES = {"media": 300000, "settings": 12288}
COOKIE = "session"
ICOUNT = 1000


def esc(value):
    return escape(str(value), {'"': "&quot;"})


def tag(name, value):
    return "<%s>%s</%s>" % (name, esc(value), name)


def xml(body):
    return '<?xml version="1.0" encoding="UTF-8"?><RimTabletResponse>%s</RimTabletResponse>' % body


def status(section, state, error=None, extra=""):
    body = tag("Status", state) + extra
    if error:
        body += "<Error><ErrorCode>1</ErrorCode>%s</Error>" % tag("ErrorDescription", error)
    return xml("<%s>%s</%s>" % (section, body, section))


def hashv2(data, salt, iterations):
    """The hash of Phone.hashv2: SHA-512 over Int32(d, little-endian) + salt + previous."""
    for d in range(iterations):
        data = hashlib.sha512(d.to_bytes(4, "little", signed=True) + salt + data).digest()
    return data


def make_id(text):
    """A package-id-like token (letters and digits) derived from text."""
    raw = base64.b64encode(hashlib.sha1(text.encode("utf-8")).digest()).decode("ascii")
    return raw.rstrip("=").replace("+", "x").replace("/", "y")[:27]


def make_bytes(seed, size):
    """Deterministic data for a backup item."""
    out, i = bytearray(), 0
    while len(out) < size:
        out += hashlib.sha256(("%s:%d" % (seed, i)).encode("utf-8")).digest()
        i += 1
    return bytes(out[:size])


def parse_manifest(text):
    fields = {}
    for line in text.splitlines():
        key, sep, value = line.partition(":")
        if sep and not line[:1].isspace() and key.strip() not in fields:
            fields[key.strip()] = value.strip()
    return fields


class Phone:
    """The phone's state. Every method runs under self.lock (taken by the request handler)."""

    def __init__(self, args):
        self.lock = threading.RLock()
        self.state_dir = args.state_dir
        self.pin = 0x2B1C3D4E
        self.bbid = args.bbid
        self.max_retries = args.retries
        self.retries = args.retries
        self.salt = secrets.token_bytes(16)
        # Like a phone, keep only the salted hash of the password, never the password itself.
        self.pwhash = None
        if args.password:
            self.pwhash = hashv2(args.password.encode("latin-1", "replace"), self.salt, ICOUNT)
        self.challenge = None
        self.token = None
        self.apps = []
        self.data = {}       # backup item key ("media", "settings", "app/<pkgid>") -> bytes
        self.restored = {}   # key -> bytes received by the last restores
        self.session = None  # running backup, restore or update session
        self.job = None      # install or delete in progress (polled through update.cgi)
        if not self.load():
            self.seed()
        self.save(list(self.data))

    # ---- state ----
    def seed(self):
        for name, version, kind in [
                ("com.qnx.coreos.qcfm.os.qc8960.factory_sfi", "10.3.2.2639", "system"),
                ("com.qnx.qcfm.radio.qc8960.wtr5", "10.3.2.2640", "radio"),
                ("com.example.notes", "1.0.0.12", "application"),
                ("com.example.weather", "2.3.1.4", "application"),
                ("com.example.chess", "1.1.0.0", "application")]:
            self.put_app({"Package-Name": name, "Package-Version": version}, kind,
                         hashlib.sha1((name + version).encode()).hexdigest())
        for cat, size in SIZES.items():
            self.data[cat] = make_bytes(cat, size)

    def load(self):
        path = self.state_dir and os.path.join(self.state_dir, "state.json")
        if not path or not os.path.exists(path):
            return False
        with open(path) as f:
            state = json.load(f)
        self.apps, self.retries = state["apps"], state["retries"]
        for key, name in state["data"].items():
            with open(os.path.join(self.state_dir, "data", name), "rb") as f:
                self.data[key] = f.read()
        return True

    def save(self, keys=()):
        if not self.state_dir:
            return
        for sub in ("data", "restored"):
            os.makedirs(os.path.join(self.state_dir, sub), exist_ok=True)
        names = {k: k.replace("/", "_") + ".bin" for k in self.data}
        for key in keys:
            for sub, store in (("data", self.data), ("restored", self.restored)):
                path = os.path.join(self.state_dir, sub, key.replace("/", "_") + ".bin")
                if key in store:
                    with open(path, "wb") as f:
                        f.write(store[key])
                elif sub == "data" and os.path.exists(path):
                    os.remove(path)
        state = {"apps": self.apps, "retries": self.retries, "data": names}
        with open(os.path.join(self.state_dir, "state.json.tmp"), "w") as f:
            json.dump(state, f, indent=1)
        os.replace(os.path.join(self.state_dir, "state.json.tmp"),
                   os.path.join(self.state_dir, "state.json"))

    def put_app(self, m, kind, fingerprint):
        name, version = m["Package-Name"], m["Package-Version"]
        pid = m.get("Package-Id") or make_id(name)
        app = {"name": name, "id": pid, "type": kind, "version": version,
               "vid": m.get("Package-Version-Id") or make_id(name + "-" + version),
               "fp": fingerprint}
        same = [i for i, a in enumerate(self.apps) if a["name"] == name or a["id"] == pid]
        self.apps = [a for a in self.apps if a["name"] != name and a["id"] != pid]
        self.apps.insert(same[0] if same else len(self.apps), app)
        key = "app/" + pid
        if kind == "application" and key not in self.data:
            self.data[key] = make_bytes(key, 4096 + int(hashlib.sha1(pid.encode()).hexdigest(), 16) % 28000)
            return [key]
        return []

    def find(self, kind):
        return next((a for a in self.apps if a["type"] == kind), None)

    def user_apps(self):
        return [a for a in self.apps if a["type"] == "application"]

    def item_data(self, cat, pkgid):
        if cat == "app" and not pkgid and "app" not in self.data:
            return b"".join(self.data.get("app/" + a["id"], b"") for a in self.user_apps())
        return self.data.get(cat + "/" + pkgid if pkgid else cat)

    # ---- discovery.cgi (HTTP) ----
    def discovery(self, q, body, h):
        os_version = (self.find("system") or {}).get("version", "10.3.2.2639")
        fields = [("BbPin", self.pin), ("ModelName", "Z30"), ("BrMetrics", "1"),
                  ("Guid", "6f1d2c3b-4a59-4e68-8d7c-0b1a2f3e4d5c"), ("IMEI", "004401234567890"),
                  ("ECID", "0x1a2b3c4d5e6f7081"), ("VendorId", "0x26"), ("OsType", "BlackBerry 10"),
                  ("ScreenWidth", 720), ("ScreenHeight", 1280), ("SystemMachine", "armle"),
                  ("SystemVersion", os_version), ("SystemRelease", "8.0.0"), ("OobeCompleted", "true"),
                  ("PlatformVersion", os_version), ("Power", 87), ("Perimeter", "personal"),
                  ("SDCard", "true"), ("SIMCard", "true"), ("MinSupportedProtocolVersion", 1),
                  ("MaxSupportedProtocolVersion", 3), ("MuxVersion", 1)]
        return xml("<DeviceCharacteristics>%s</DeviceCharacteristics>"
                   % "".join(tag(k, v) for k, v in fields))

    # ---- login.cgi ----
    def authed(self, h):
        cookie = http.cookies.SimpleCookie(h.headers.get("Cookie", ""))
        return self.token is not None and COOKIE in cookie and cookie[COOKIE].value == self.token

    def grant(self, h):
        self.token = secrets.token_hex(16)
        h.set_cookie = "%s=%s; Path=/" % (COOKIE, self.token)
        return xml("<Auth><Status>Success</Status></Auth>")

    def login(self, q, body, h):
        if self.pwhash is None:
            return self.grant(h)
        if "challenge_data" not in q:
            self.challenge = secrets.token_hex(20).upper()
            return xml("<AuthChallenge>%s</AuthChallenge>" % "".join(tag(k, v) for k, v in [
                ("Status", "PasswdChallenge"), ("Challenge", self.challenge),
                ("Salt", self.salt.hex().upper()), ("ICount", ICOUNT),
                ("RetriesRemaining", self.retries)]))
        challenge, self.challenge = self.challenge, None
        if self.retries > 0 and challenge is not None:
            expected = hashv2(challenge.encode("latin-1") + self.pwhash, self.salt, ICOUNT).hex()
            if secrets.compare_digest(q["challenge_data"].lower().encode(), expected.encode()):
                self.retries = self.max_retries
                self.save()
                return self.grant(h)
            self.retries -= 1
            self.save()
        self.token = None
        return xml("<Auth><Status>Denied</Status>%s</Auth>" % tag("RetriesRemaining", self.retries))

    # ---- dynamicProperties.cgi ----
    def properties(self, q, body, h):
        if not self.authed(h):
            return status("DynamicProperties", "Error", "noauth: log in first")
        apps = ""
        for a in self.apps:
            name = a["name"] + "." + a["id"].replace("-", ".") if a["type"] == "application" else a["name"]
            apps += "<Application>%s</Application>" % "".join(tag(k, v) for k, v in [
                ("Name", name), ("PackageId", a["id"]), ("Type", a["type"]),
                ("PackageVersionId", a["vid"]), ("PackageVersion", a["version"]),
                ("Fingerprint", a["fp"])])
        return xml(
            "<DynamicProperties>"
            "<DeviceSoftware>%s%s%s%s</DeviceSoftware>" % (
                tag("BackupCapability", 2), tag("DisplayLocale", "en_GB"), tag("LegalLocale", "en_GB"),
                tag("OsVersion", (self.find("system") or {}).get("version", ""))) +
            "<Perimeters><PersonalPerimeter>%s%s</PersonalPerimeter></Perimeters>" % (
                tag("Bbid", self.bbid), tag("Ecoid", "0x" + hashlib.sha1(self.bbid.encode()).hexdigest()[:12])) +
            "<Radio>%s<Sims><Sim>%s%s%s</Sim></Sims></Radio>" % (
                tag("RadioVersion", (self.find("radio") or {}).get("version", "")),
                tag("Imsi", "234150123456789"), tag("Iccid", "8944150123456789012"), tag("HomeNpc", "234015")) +
            "<DeviceInformation>%s</DeviceInformation>" % tag("Scid", "0x5c1d2e3f") +
            "<DeviceHardware>%s</DeviceHardware>" % tag("HardwareID", "0x8d00240a") +
            "<DeviceStatus>%s</DeviceStatus>" % tag("BoardSerialNumber", "BSN%08d" % (self.pin % 10 ** 8)) +
            "<Applications>%s</Applications></DynamicProperties>" % apps)

    # ---- backup.cgi ----
    def backup_list(self, rev2):
        cats = ""
        for cat, title in CATEGORIES.items():
            apps, subs = self.user_apps(), ""
            if cat == "app" and rev2:
                for a in apps:
                    subs += '<SubCategory pkgid="%s" name="%s" version="%s" type="application" detail="%s" count="1" bytesize="%d"/>' % (
                        esc(a["id"]), esc(a["name"]), esc(a["version"]), esc(a["name"]),
                        len(self.data.get("app/" + a["id"], b"")))
                subs = "<SubCategories>%s</SubCategories>" % subs
            count = len(apps) if cat == "app" else COUNTS[cat]
            cats += '<Category id="%s" name="%s" bytesize="%d" count="%d" perimetertype="personal">%s</Category>' % (
                cat, title, len(self.item_data(cat, None)), count, subs)
        return xml("<BackupList><Perimeter type=\"personal\">%s</Perimeter><Categories>%s</Categories></BackupList>"
                   % (tag("KeyID", self.bbid), cats))

    def categories(self, mode):
        cats = mode.split("_") if mode else []
        return cats if cats and all(c in CATEGORIES for c in cats) else None

    def backup(self, q, body, h):
        if not self.authed(h):
            return status("Backup", "Error", "noauth: log in first")
        kind = self.session and self.session["kind"]
        pkgid = q.get("pkgid") or q.get("packageid") or None
        if q.get("query") == "list":
            return self.backup_list(q.get("opt") == "rev2")
        if q.get("query") == "activity":
            if kind != "backup":
                return status("Activity", "Error", "no backup started")
            self.session["polls"] += 1
            return status("Activity", "Ready" if self.session["polls"] > 1 else "Busy")
        if "status" in q:
            self.session = None
            return status("BackupEnd", "Success" if kind in ("backup", "restore") else "Error",
                          None if kind in ("backup", "restore") else "no backup or restore running")
        if q.get("action") == "restore" and "type" not in q:
            cats = self.categories(q.get("mode"))
            if not cats or not q.get("totalsize", "").isdigit():
                return status("RestoreStart", "Error", "bad mode or totalsize")
            self.session = {"kind": "restore", "cats": cats, "total": int(q["totalsize"]), "got": 0}
            return status("RestoreStart", "Ready")
        if q.get("action") == "restore":
            if kind != "restore" or q["type"] not in self.session["cats"]:
                return status("Restore", "Error", "no restore running for type " + q["type"])
            data = body.read()
            if q.get("size") != str(len(data)) or self.session["got"] + len(data) > self.session["total"]:
                return status("Restore", "Error", "size mismatch: got %d bytes" % len(data))
            key = q["type"] + "/" + pkgid if pkgid else q["type"]
            self.session["got"] += len(data)
            self.data[key] = self.restored[key] = data
            self.save([key])
            return status("Restore", "Success")
        if q.get("action") == "backup":
            if kind != "backup" or not self.session["sent"]:
                return status("Backup", "Error", "nothing was sent")
            self.session["sent"] = None
            return status("Backup", "Success")
        if "mode" in q:
            cats = self.categories(q["mode"])
            if not cats:
                return status("BackupStart", "Error", "unknown category in " + q["mode"])
            self.session = {"kind": "backup", "cats": cats, "polls": 0, "sent": None}
            return status("BackupStart", "Success")
        if "type" in q:
            if kind != "backup" or q["type"] not in self.session["cats"]:
                return status("Backup", "Error", "no backup running for type " + q["type"])
            data = self.item_data(q["type"], pkgid)
            if data is None:
                return status("Backup", "Error", "no such package " + str(pkgid))
            self.session["sent"] = q["type"] + "/" + (pkgid or "")
            return data
        return status("Backup", "Error", "unknown request")

    # ---- update.cgi ----
    def progress(self):
        job = self.job
        if job is None:
            return status("UpdateProgress", "Error", "nothing in progress")
        if job["steps"]:
            return status(job["section"], "InProgress", extra=tag("Progress", job["steps"].pop(0)))
        if "error" not in job:
            job["error"] = job["finish"]()
        return status(job["section"], "Error" if job["error"] else "Success", job["error"])

    def install(self, manifest, fingerprint, radio):
        if manifest is None:
            return "not a BAR file: no META-INF/MANIFEST.MF"
        m = parse_manifest(manifest)
        kind = "radio" if radio or m.get("System-Type") == "radio" else \
            "application" if m.get("Package-Type", "application") == "application" else "system"
        if "Patch-Package-Name" in m:
            m["Package-Name"] = m["Patch-Package-Name"]
            old = next((a for a in self.apps if a["name"] == m["Package-Name"]), None)
            if not old or old["version"] != m.get("Patch-Source-Package-Version"):
                return "patch needs %s %s installed" % (m["Package-Name"], m.get("Patch-Source-Package-Version"))
            kind, m["Package-Id"] = old["type"], old["id"]
        if not m.get("Package-Name") or not m.get("Package-Version"):
            return "manifest lacks Package-Name or Package-Version"
        self.save(self.put_app(m, kind, fingerprint))
        return None

    def delete(self, pkgid):
        app = next((a for a in self.apps if a["id"] == pkgid), None)
        if app is None or app["type"] != "application":
            return "no removable package with id " + pkgid
        self.apps.remove(app)
        self.data.pop("app/" + pkgid, None)
        self.save(["app/" + pkgid])
        return None

    def update(self, q, body, h):
        if not self.authed(h):
            return status("UpdateStart", "Error", "noauth: log in first")
        kind = self.session and self.session["kind"]
        if "mode" in q:
            if q["mode"] not in ("bar", "os", "app") or not q.get("size", "").isdigit():
                return status("UpdateStart", "Error", "bad mode or size")
            self.session = {"kind": "update", "mode": q["mode"], "size": int(q["size"]), "sent": 0}
            self.job = None
            return status("UpdateStart", "Ready")
        if "status" in q:
            self.session = self.job = None
            return status("UpdateEnd", "Success" if kind == "update" else "Error",
                          None if kind == "update" else "no update running")
        if kind != "update":
            return status("UpdateSend", "Error", "no update started")
        if "packageid" in q:
            pkgid = q["packageid"]
            self.job = {"section": "DeleteProgress", "steps": [0], "finish": lambda: self.delete(pkgid)}
            return self.progress()
        if "type" in q:
            if self.job and "error" not in self.job:
                return status("UpdateSend", "Error", "previous install still running")
            size = int(h.headers.get("Content-Length") or 0)
            if self.session["sent"] + size > self.session["size"]:
                return status("UpdateSend", "Error", "more bytes than announced with size=")
            self.session["sent"] += size
            digest = hashlib.sha1()
            for chunk in iter(lambda: body.read(1 << 20), b""):
                digest.update(chunk)
            body.seek(0)
            try:
                with zipfile.ZipFile(body) as z:
                    manifest = z.read("META-INF/MANIFEST.MF").decode("utf-8", "replace")
            except (zipfile.BadZipFile, KeyError, OSError):
                manifest = None
            radio, fp = q["type"] == "radio", digest.hexdigest()
            self.job = {"section": "UpdateProgress", "steps": [0, 50],
                        "finish": lambda: self.install(manifest, fp, radio)}
            return status("UpdateSend", "Success")
        return self.progress()


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"
    server_version = "PhoneStandin/1.0"
    timeout = 300

    def do_GET(self):
        self.answer()

    def do_POST(self):
        self.answer()

    def answer(self):
        url = urlsplit(self.path)
        q = {k: v[-1] for k, v in parse_qs(url.query, keep_blank_values=True).items()}
        left = int(self.headers.get("Content-Length") or 0)
        with tempfile.SpooledTemporaryFile(16 << 20) as body:
            while left > 0:
                chunk = self.rfile.read(min(left, 1 << 20))
                if not chunk:
                    self.close_connection = True
                    return
                body.write(chunk)
                left -= len(chunk)
            body.seek(0)
            route = self.server.routes.get(url.path)
            if route is None:
                self.send_error(404)
                return
            self.set_cookie = None
            with self.server.phone.lock:
                result = route(q, body, self)
        if isinstance(result, str):
            ctype, result = "text/xml; charset=utf-8", result.encode("utf-8")
        else:
            ctype = "application/octet-stream"
        self.send_response(200)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(result)))
        if self.set_cookie:
            self.send_header("Set-Cookie", self.set_cookie)
        self.end_headers()
        self.wfile.write(result)


class Server(ThreadingHTTPServer):
    daemon_threads = True
    tls = None

    def __init__(self, address, phone, routes, tls=None):
        self.phone, self.routes, self.tls = phone, routes, tls
        super().__init__(address, Handler)

    def finish_request(self, request, client_address):
        if self.tls is None:
            return super().finish_request(request, client_address)
        request.settimeout(30)
        try:
            conn = self.tls.wrap_socket(request, server_side=True)
        except (ssl.SSLError, OSError):
            return
        try:
            self.RequestHandlerClass(conn, client_address, self)
        finally:
            conn.close()


def main():
    ap = argparse.ArgumentParser(description="Stand-in for a BlackBerry 10 phone's USB-networking "
                                 "web service, for testing ValdaTra (not the phone's software).")
    ap.add_argument("--address", default="127.0.0.2", help="loopback address to bind (default 127.0.0.2)")
    ap.add_argument("--http-port", type=int, default=80)
    ap.add_argument("--https-port", type=int, default=443)
    ap.add_argument("--password", help="device password (default: none required)")
    ap.add_argument("--retries", type=int, default=10, help="password attempts allowed (default 10)")
    ap.add_argument("--bbid", default="8f3c2a41-6b7d-4e59-9c12-3d4e5f607182",
                    help="BlackBerry ID; also the backup KeyID")
    ap.add_argument("--state-dir", help="keep state.json, data/ and restored/ here (loaded if present)")
    args = ap.parse_args()
    try:
        if not ipaddress.ip_address(args.address).is_loopback:
            raise ValueError
    except ValueError:
        ap.error("--address must be a loopback address such as 127.0.0.2")

    certdir = tempfile.mkdtemp(prefix="phone-standin-")
    try:
        cert, key = os.path.join(certdir, "cert.pem"), os.path.join(certdir, "key.pem")
        subprocess.run(["openssl", "req", "-x509", "-newkey", "rsa:2048", "-nodes", "-sha256",
                        "-days", "7", "-subj", "/CN=" + args.address,
                        "-addext", "subjectAltName=IP:" + args.address,
                        "-keyout", key, "-out", cert], check=True, capture_output=True)
        tls = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
        tls.load_cert_chain(cert, key)
        phone = Phone(args)
        servers = [
            Server((args.address, args.http_port), phone, {"/cgi-bin/discovery.cgi": phone.discovery}),
            Server((args.address, args.https_port), phone, {
                "/cgi-bin/login.cgi": phone.login,
                "/cgi-bin/dynamicProperties.cgi": phone.properties,
                "/cgi-bin/backup.cgi": phone.backup,
                "/cgi-bin/update.cgi": phone.update}, tls)]
        for s in servers:
            threading.Thread(target=s.serve_forever, daemon=True).start()
        signal.signal(signal.SIGTERM, lambda *a: sys.exit(0))
        print("ready", flush=True)
        threading.Event().wait()
    except KeyboardInterrupt:
        pass
    finally:
        shutil.rmtree(certdir, ignore_errors=True)


if __name__ == "__main__":
    main()
