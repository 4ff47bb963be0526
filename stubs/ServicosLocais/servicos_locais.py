#!/usr/bin/env python3
"""Local replacement for the outside servers the program calls (stand-in, own code).

Listens on 127.0.0.1 (port 18089, or the first argument) and answers from the request it gets:
  POST /servlet1|2|3/Integracao   SOAP integration service (blCnhSystem.br.com.ixleto.servletN.Integracao):
       autenticacao  checks that the login carries a user and a password (P000, else E005)
       produtos      lists the intranet system of the login's state and user
       sincronizacao acknowledges the blocks it received
       echo          returns what it received
  POST /HoraCorreta/Operacoes     time service (WSDLOperacaoHoraCorreta.Operacoes.executar): B000 and
                                  the current date and time
  GET  .../cadastro.html?...      biometrics page: shows the capture it was asked for
  GET  /                          traffic portal: opens a session (Set-Cookie)
  POST /validaCFC_Serv.asp        traffic portal: the certificate login; answers the session form
  GET|POST /sdaf/paginas/*.asp    traffic portal pages: show the fields they received
The program finds it through blCnhSystem.ServicosSet (UrlServidor1..3, UrlHoraCorreta, UrlBiometria,
UrlPortal). Run: python3 stubs/ServicosLocais/servicos_locais.py [port] &
"""
import html
import sys
import uuid
import xml.etree.ElementTree as ET
from datetime import datetime
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qsl, urlsplit
from xml.sax.saxutils import escape

SOAP = "http://schemas.xmlsoap.org/soap/envelope/"


def nome(elem):
    return elem.tag.rsplit("}", 1)[-1]


def texto(raiz, tag):
    """Text of the first element named tag (any namespace), or ''."""
    for e in raiz.iter():
        if nome(e) == tag:
            return (e.text or "").strip()
    return ""


def retorno(codigo, descricao=""):
    return '<retorno codigo="%s"><descricao>%s</descricao></retorno>' % (codigo, escape(descricao))


def le_xml(xml):
    try:
        return ET.fromstring(xml.strip().encode("utf-8")) if xml.strip() else None
    except ET.ParseError:
        return None


def autenticacao(xml):
    raiz = le_xml(xml)
    if raiz is None or not texto(raiz, "usuario") or not texto(raiz, "senha"):
        return "<autenticacao>%s</autenticacao>" % retorno("E005", "USUARIO_SENHA_INVALIDO")
    return "<autenticacao>%s<usuario>%s</usuario></autenticacao>" % (
        retorno("P000", "SUCESSO"), escape(texto(raiz, "usuario")))


def produtos(xml, porta):
    raiz = le_xml(xml)
    if raiz is None:
        return "<produtos>%s</produtos>" % retorno("E009", "FALHA_PROCESSAMENTO_REQUISICAO")
    sistemas = []
    for i, login in enumerate(e for e in raiz.iter() if nome(e) == "login"):
        uf, usuario = login.get("uf", ""), texto(login, "usuario")
        sistemas.append(
            "<sistema><id_produtos>%d</id_produtos><produto>Intranet %s</produto><id_projetos>%d</id_projetos>"
            "<projeto>%s</projeto><logo_pequeno></logo_pequeno><situacao>A</situacao><cor></cor>"
            "<cpf_cnpj>%s</cpf_cnpj><url>http://127.0.0.1:%d/intranet/%s</url></sistema>"
            % (i + 1, escape(uf), i + 1, escape(usuario), escape(usuario), porta, escape(uf)))
    return "<produtos>%s<sistemas>%s</sistemas></produtos>" % (retorno("P000", "SUCESSO"), "".join(sistemas))


def sincronizacao(xml):
    raiz = le_xml(xml)
    if raiz is None:
        return "<sincronizacao>%s</sincronizacao>" % retorno("E009", "FALHA_PROCESSAMENTO_REQUISICAO")
    blocos = len(list(raiz))
    return "<sincronizacao>%s<recebidos>%d</recebidos></sincronizacao>" % (
        retorno("P000", "%d blocos recebidos" % blocos), blocos)


def hora_correta(codigo, xml):
    agora = datetime.now().strftime("%Y-%m-%d %H:%M:%S")
    return '<operacao codigo="%s">%s<data_hora>%s</data_hora></operacao>' % (
        escape(codigo), retorno("B000", "SUCESSO"), agora)


def pagina(titulo, campos):
    linhas = "".join("<input type='hidden' name='%s' value='%s'>\n" % (html.escape(k, True), html.escape(v, True))
                     for k, v in campos)
    return "<html><head><title>%s</title></head><body>\n%s</body></html>" % (html.escape(titulo), linhas)


def sessao_certificado(recebidos):
    """The portal's answer to the certificate login: the session form, in the markup the program
    reads (Integracao.ConectarSite.TrataRetornoSocket); dados carries the signature received."""
    h = lambda v: html.escape(v, True)
    assinatura = recebidos.get("signature", "")
    return ("<html><body><form>\n"
            "<input type='hidden' name='dados' value='%s'>\n"
            "<input type='hidden' name='Empresa' value=%s>\n"
            "<input type='hidden' name='quantEmpresas' value=%d>\n"
            "<input type='hidden' name='DataFinalValidade' value=''>\n"
            "<input type='hidden' name='CPFResponsavel' value=''>\n"
            "<input type='hidden' name='tipoCertificado' value=\"\">\n"
            "<input type='hidden' name='cnpj' value=''>\n"
            "<input type='hidden' name='mensErro358' value='%s'>\n"
            "</form></body></html>" % (h(assinatura), h(recebidos.get("content", "")), 1 if assinatura else 0,
                                        "" if assinatura else "Certificado não informado"))


class Servicos(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def responde(self, corpo, tipo="text/html; charset=utf-8", status=200, cabecalhos=()):
        dados = corpo.encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", tipo)
        self.send_header("Content-Length", str(len(dados)))
        self.send_header("Connection", "close")
        for k, v in cabecalhos:
            self.send_header(k, v)
        self.end_headers()
        self.wfile.write(dados)
        self.close_connection = True

    def corpo(self):
        tamanho = int(self.headers.get("Content-Length") or 0)
        return self.rfile.read(tamanho).decode("utf-8", "replace") if tamanho else ""

    def soap(self, corpo):
        try:
            envelope = ET.fromstring(corpo.encode("utf-8"))
            chamada = next(iter(envelope.find("{%s}Body" % SOAP)))
        except (ET.ParseError, TypeError, StopIteration):
            return self.responde("requisição SOAP inválida", "text/plain; charset=utf-8", 400)
        op, ns = nome(chamada), chamada.tag[1:].split("}")[0] if chamada.tag.startswith("{") else ""
        args = [(e.text or "") for e in chamada]
        if op == "autenticacao":
            res = autenticacao(args[0] if args else "")
        elif op == "produtos":
            res = produtos(args[0] if args else "", self.server.server_address[1])
        elif op == "sincronizacao":
            res = sincronizacao(args[0] if args else "")
        elif op == "echo":
            res = args[0] if args else ""
        elif op == "executar":
            res = hora_correta(args[0] if args else "", args[1] if len(args) > 1 else "")
        else:
            return self.responde("operação desconhecida: " + op, "text/plain; charset=utf-8", 404)
        resposta = ('<?xml version="1.0" encoding="utf-8"?><soap:Envelope xmlns:soap="%s"><soap:Body>'
                    '<%sResponse xmlns="%s"><return>%s</return></%sResponse></soap:Body></soap:Envelope>'
                    % (SOAP, op, ns, escape(res), op))
        self.responde(resposta, "text/xml; charset=utf-8")

    def do_GET(self):
        url = urlsplit(self.path)
        consulta = parse_qsl(url.query, keep_blank_values=True)
        if url.path.endswith("cadastro.html"):
            return self.responde(pagina("Captura de biometria", consulta))
        if url.path in ("", "/"):
            sessao = "ASPSESSIONID=%s; path=/" % uuid.uuid4().hex.upper()
            return self.responde(pagina("Portal", []), cabecalhos=[("Set-Cookie", sessao)])
        self.responde(pagina(url.path, consulta + [("cookie", self.headers.get("Cookie", ""))]))

    def do_POST(self):
        url = urlsplit(self.path)
        corpo = self.corpo()
        if "xml" in (self.headers.get("Content-Type") or "") or "SOAPAction" in self.headers:
            return self.soap(corpo)
        campos = parse_qsl(corpo, keep_blank_values=True)
        if url.path.endswith("validaCFC_Serv.asp"):
            return self.responde(sessao_certificado(dict(campos)))
        self.responde(pagina(url.path, campos))

    def log_message(self, formato, *args):
        # One line per request on stderr (scripts/start-services.sh: /tmp/servicos_locais.log).
        sys.stderr.write("%s %s\n" % (datetime.now().strftime("%H:%M:%S"), formato % args))
        sys.stderr.flush()


if __name__ == "__main__":
    porta = int(sys.argv[1]) if len(sys.argv) > 1 else 18089
    ThreadingHTTPServer(("127.0.0.1", porta), Servicos).serve_forever()
