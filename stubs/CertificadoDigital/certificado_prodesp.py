#!/usr/bin/env python3
"""Stand-in for certificado_prodesp.exe, the Windows tool that signs the login to the traffic
department's company portal with the school's digital certificate (a device-bound host program).

Run as the tool is, from the program's folder (Integracao.ConectarSite.GetStringCertificado, command
line from the setting blCnhSystem.ServicosSet.ComandoCertificado):
    python3 certificado_prodesp.py CODIGO USUARIO SENHA URL_DO_PORTAL
It writes the signature, one line, to certprodesp.ret in the current folder: an HMAC-SHA256 keyed
with SENHA over the school's code, the user and the portal address, in upper-case hex (no
certificate device here). Wrong arguments: no file (an old one is removed), a message, exit code 1.
"""
import hashlib
import hmac
import os
import sys

RETORNO = "certprodesp.ret"

if os.path.exists(RETORNO):
    os.remove(RETORNO)
if len(sys.argv) != 5 or not all(sys.argv[1:4]) or not sys.argv[4].startswith(("http://", "https://")):
    sys.stderr.write("uso: certificado_prodesp CODIGO USUARIO SENHA URL_DO_PORTAL\n")
    sys.exit(1)
codigo, usuario, senha, url = sys.argv[1:]
assinatura = hmac.new(senha.encode("utf-8"), "|".join((codigo, usuario, url)).encode("utf-8"), hashlib.sha256)
with open(RETORNO, "w", newline="\r\n") as ret:
    ret.write(assinatura.hexdigest().upper() + "\n")
