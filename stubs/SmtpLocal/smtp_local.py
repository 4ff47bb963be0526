#!/usr/bin/env python3
"""Local replacement for the mail server the program sends through (stand-in, own code).

A small SMTP server on 127.0.0.1 (port 2525, or the first argument) that takes every message and
writes it to a folder (/tmp/smtp_local, or the second argument):
  N.eml  the message as received
  N.txt  the same, readable: envelope, From/To/Subject decoded, then each part with its type,
         file name and decoded text
It offers AUTH PLAIN/LOGIN and accepts any account (the user is noted), no TLS.
The program finds it through its sender account (email_tbl: smtp_servidor 127.0.0.1, porta 2525,
permite_ssl N), entered as a row of the database.
Run: python3 stubs/SmtpLocal/smtp_local.py [port] [folder] &
"""
import base64
import itertools
import os
import socketserver
import sys
from email import message_from_bytes, policy

PORTA = int(sys.argv[1]) if len(sys.argv) > 1 else 2525
PASTA = sys.argv[2] if len(sys.argv) > 2 else "/tmp/smtp_local"
numeros = itertools.count(1)


def legivel(envelope_de, envelope_para, usuario, dados):
    msg = message_from_bytes(dados, policy=policy.default)
    linhas = ["Envelope-From: " + envelope_de, "Envelope-To: " + ", ".join(envelope_para),
              "Auth: " + (usuario or "-")]
    for campo in ("From", "To", "Subject", "Date"):
        linhas.append("%s: %s" % (campo, msg.get(campo, "")))
    for parte in msg.walk():
        if parte.is_multipart():
            continue
        linhas.append("")
        linhas.append("--- parte %s%s" % (parte.get_content_type(),
                                          ", arquivo " + parte.get_filename() if parte.get_filename() else ""))
        conteudo = parte.get_payload(decode=True) or b""
        charset = parte.get_content_charset() or "utf-8"
        try:
            linhas.append(conteudo.decode(charset))
        except (LookupError, UnicodeDecodeError):
            linhas.append(conteudo.decode("latin-1"))
    return "\n".join(linhas) + "\n"


class Sessao(socketserver.StreamRequestHandler):
    def responde(self, texto):
        self.wfile.write((texto + "\r\n").encode("ascii"))

    def linha(self):
        return self.rfile.readline().decode("latin-1").rstrip("\r\n")

    def handle(self):
        de, para, usuario = "", [], ""
        self.responde("220 127.0.0.1 SMTP local")
        while True:
            cmd = self.linha()
            verbo = cmd.split(" ", 1)[0].upper()
            arg = cmd[len(verbo):].strip()
            if verbo == "EHLO":
                self.responde("250-127.0.0.1")
                self.responde("250-AUTH PLAIN LOGIN")
                self.responde("250 8BITMIME")
            elif verbo == "HELO":
                self.responde("250 127.0.0.1")
            elif verbo == "AUTH":
                partes = arg.split(" ")
                if partes[0].upper() == "PLAIN":
                    if len(partes) > 1:
                        dado = partes[1]
                    else:
                        self.responde("334 ")
                        dado = self.linha()
                    usuario = base64.b64decode(dado).split(b"\0")[1].decode("utf-8", "replace")
                else:
                    if len(partes) > 1:
                        usuario = base64.b64decode(partes[1]).decode("utf-8", "replace")
                    else:
                        self.responde("334 VXNlcm5hbWU6")
                        usuario = base64.b64decode(self.linha()).decode("utf-8", "replace")
                    self.responde("334 UGFzc3dvcmQ6")
                    self.linha()
                self.responde("235 Autenticado")
            elif verbo == "MAIL":
                de, para = arg.split(":", 1)[1].strip().strip("<>").split(">")[0], []
                self.responde("250 OK")
            elif verbo == "RCPT":
                para.append(arg.split(":", 1)[1].strip().strip("<>").split(">")[0])
                self.responde("250 OK")
            elif verbo == "DATA":
                self.responde("354 Termine com <CRLF>.<CRLF>")
                corpo = []
                while True:
                    l = self.rfile.readline()
                    if l in (b".\r\n", b".\n", b""):
                        break
                    corpo.append(l[1:] if l.startswith(b"..") else l)
                dados = b"".join(corpo)
                os.makedirs(PASTA, exist_ok=True)
                n = next(numeros)
                base = os.path.join(PASTA, "%d-%d" % (os.getpid(), n))
                with open(base + ".eml", "wb") as f:
                    f.write(dados)
                with open(base + ".txt", "w", encoding="utf-8") as f:
                    f.write(legivel(de, para, usuario, dados))
                print("mensagem %s de %s para %s" % (base, de, ", ".join(para)), flush=True)
                self.responde("250 OK recebida")
            elif verbo in ("RSET", "NOOP"):
                if verbo == "RSET":
                    de, para = "", []
                self.responde("250 OK")
            elif verbo == "QUIT":
                self.responde("221 Tchau")
                return
            elif verbo == "":
                return
            else:
                self.responde("502 Comando desconhecido")


class Servidor(socketserver.ThreadingTCPServer):
    allow_reuse_address = True
    daemon_threads = True


if __name__ == "__main__":
    with Servidor(("127.0.0.1", PORTA), Sessao) as s:
        print("SMTP local em 127.0.0.1:%d, mensagens em %s" % (PORTA, PASTA), flush=True)
        s.serve_forever()
