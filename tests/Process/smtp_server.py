"""Test SMTP server on loopback for the mailer tests (aiosmtpd, Debian python3-aiosmtpd).

Usage: smtp_server.py PORT CERTFILE KEYFILE USER PASSWORD OUTDIR
Offers STARTTLS with the given certificate, takes AUTH (PLAIN/LOGIN) only after STARTTLS and only
for USER/PASSWORD, and writes each accepted message to OUTDIR as <n>.eml. Prints "ready" once it
listens and runs until stdin closes.
"""
import os
import ssl
import sys

from aiosmtpd.controller import Controller
from aiosmtpd.smtp import AuthResult, LoginPassword


class SaveHandler:
    def __init__(self, outdir):
        self.outdir = outdir
        self.count = 0

    async def handle_DATA(self, server, session, envelope):
        self.count += 1
        path = os.path.join(self.outdir, "%d.eml" % self.count)
        with open(path + ".tmp", "wb") as f:
            f.write(("X-Envelope-From: %s\r\nX-Envelope-To: %s\r\n" % (envelope.mail_from, ",".join(envelope.rcpt_tos))).encode())
            f.write(envelope.original_content)
        os.rename(path + ".tmp", path)
        return "250 OK"


def main():
    port, certfile, keyfile, user, password, outdir = sys.argv[1:7]
    context = ssl.create_default_context(ssl.Purpose.CLIENT_AUTH)
    context.load_cert_chain(certfile, keyfile)
    # Mono's SmtpClient starts TLS with SslProtocols.Default (TLS 1.0), which OpenSSL 3 refuses at
    # its default security level.
    context.minimum_version = ssl.TLSVersion.TLSv1
    context.set_ciphers("DEFAULT:@SECLEVEL=0")

    def authenticator(server, session, envelope, mechanism, auth_data):
        ok = isinstance(auth_data, LoginPassword) and auth_data.login.decode() == user and auth_data.password.decode() == password
        return AuthResult(success=ok, handled=False)

    controller = Controller(SaveHandler(outdir), hostname="127.0.0.1", port=int(port), tls_context=context,
                            require_starttls=True, auth_required=True, auth_require_tls=True, authenticator=authenticator)
    controller.start()
    print("ready", flush=True)
    try:
        sys.stdin.read()
    finally:
        controller.stop()


if __name__ == "__main__":
    main()
