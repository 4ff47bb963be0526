#!/usr/bin/env python3
"""Local replacement for the traffic department's socket service (stand-in, own code).

Listens on 127.0.0.1 (port 3334, or the first argument). The program (blCnhSystem.ConexaoSoquete)
connects, writes one XML document <operacao codigo="N"> (login and operator header, then the
fields of operation N), keeps the connection open and reads the reply until the server closes it.
The reply is <operacao codigo="N"><retorno codigo="..."><descricao/></retorno>...</operacao>.
It keeps what it received while it runs and answers from that:
  3015 3018 3019 3023 3026  a DAE (fee slip) for the candidate sent (cpf, nome, identidade, orgao,
                            uf, municipio): the candidate is noted; P000 and the slip as a PDF
  3016 3031                 category exam booking: without an hour, E034 and the free hours of that
                            municipality and day (08:00-17:00 less those booked); with a free hour,
                            the booking is kept (tipo R moves the licence's booking) and P000
  1000  exam query: the candidate's data as sent before and no exam result; P999 if never sent
  1010  LADV: confirmacao S gives E040 with the data known for the cpf (to confirm); N gives P000,
        a number and the LADV as a PDF
  1020  productivity: chave_pesquisa 1 lists as references the municipalities, months and years of
        the DAEs received; 2 lists the candidates of that municipality and month, results unknown (0)
  1400  attendance: the student sent (cpf, and the name when known), no classes on record
  2000  course certificate: noted; P000
The program finds it through the parameter IP_SND_DETRAN (port 3334 is in the code).
Run: python3 stubs/SocketDetran/socket_detran.py [port] &
"""
import base64
import socket
import socketserver
import sys
import threading
import xml.etree.ElementTree as ET
from datetime import date, datetime
from xml.sax.saxutils import escape

PORTA = int(sys.argv[1]) if len(sys.argv) > 1 else 3334
HORAS = ["%02d:00" % h for h in range(8, 18)]
trava = threading.Lock()
candidatos = {}      # cpf -> fields of the last DAE received for it, with the day it came
agendamentos = []    # dicts: municipio, registro, data_exame, hora_exame, categoria, operacao
certificados = []
ladvs = []


def campo(raiz, tag):
    e = raiz.find(".//" + tag)
    return (e.text or "").strip() if e is not None else ""


def el(tag, valor="", **att):
    atts = "".join(' %s="%s"' % (k, escape(str(v), {'"': "&quot;"})) for k, v in att.items())
    return "<%s%s>%s</%s>" % (tag, atts, escape(str(valor)), tag)


def pdf(linhas):
    """A one-page PDF showing the lines (Helvetica)."""
    txt = "BT /F1 11 Tf 50 800 Td 14 TL " + " ".join(
        "(%s) '" % l.replace("\\", "\\\\").replace("(", "\\(").replace(")", "\\)") for l in linhas) + " ET"
    txt = txt.encode("latin-1", "replace")
    objs = [b"<< /Type /Catalog /Pages 2 0 R >>", b"<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
            b"<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Contents 4 0 R "
            b"/Resources << /Font << /F1 5 0 R >> >> >>",
            b"<< /Length %d >>\nstream\n%s\nendstream" % (len(txt), txt),
            b"<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>"]
    out, pos = bytearray(b"%PDF-1.4\n"), []
    for i, o in enumerate(objs, 1):
        pos.append(len(out))
        out += b"%d 0 obj\n%s\nendobj\n" % (i, o)
    xref = len(out)
    out += b"xref\n0 %d\n0000000000 65535 f \n" % (len(objs) + 1)
    out += b"".join(b"%010d 00000 n \n" % p for p in pos)
    out += b"trailer\n<< /Size %d /Root 1 0 R >>\nstartxref\n%d\n%%%%EOF\n" % (len(objs) + 1, xref)
    return base64.b64encode(bytes(out)).decode("ascii")


def retorno(codigo, descricao=""):
    return '<retorno codigo="%s">%s</retorno>' % (codigo, el("descricao", descricao))


def dae(op, r):
    c = {k: campo(r, k) for k in ("cpf", "nome", "identidade", "orgao_expedidor", "uf_expedicao", "municipio")}
    c["data"] = date.today()
    candidatos[c["cpf"]] = c
    linhas = ["DAE - operacao %s" % op, "Nome: " + c["nome"], "CPF: " + c["cpf"],
              "Identidade: %s %s/%s" % (c["identidade"], c["orgao_expedidor"], c["uf_expedicao"]),
              "Municipio: " + c["municipio"], "Emitido em " + datetime.now().strftime("%d/%m/%Y %H:%M")]
    return retorno("P000", "SUCESSO") + el("conteudo", pdf(linhas))


def agenda(op, r):
    a = {k: campo(r, k) for k in ("municipio", "registro", "data_nascimento", "categoria", "data_exame", "hora_exame", "tipo")}
    dia = [b for b in agendamentos if b["municipio"] == a["municipio"] and b["data_exame"] == a["data_exame"]]
    livres = [h for h in HORAS if h not in [b["hora_exame"] for b in dia]]
    if a["hora_exame"] not in livres:
        return el("codigo_retorno", "E034") + "".join(el("hora_exame", h) for h in livres)
    if a["tipo"] == "R":
        agendamentos[:] = [b for b in agendamentos if b["registro"] != a["registro"]]
    a["operacao"] = op
    agendamentos.append(a)
    return el("codigo_retorno", "P000")


def dados_candidato(cpf):
    c = candidatos.get(cpf, {})
    return (el("nome", c.get("nome", "")) + el("documento", c.get("identidade", "")) + el("orgao", c.get("orgao_expedidor", ""))
            + el("uf", c.get("uf_expedicao", "")) + el("cpf", cpf))


def exames(r):
    cpf = campo(r, "cpf_candidato")
    if cpf not in candidatos:
        return retorno("P999", "Candidato inexistente")
    return (retorno("P000", "SUCESSO") + dados_candidato(cpf) + el("ciretran", candidatos[cpf]["municipio"])
            + el("data_cadastro", candidatos[cpf]["data"].isoformat())
            + "<observacoes_legislacao></observacoes_legislacao><observacoes_pratico></observacoes_pratico>")


def ladv(r):
    cpf = campo(r, "cpf_candidato")
    if campo(r, "confirmacao") != "N":
        return retorno("E040", "Confirme os dados do candidato") + dados_candidato(cpf)
    ladvs.append(cpf)
    nome = candidatos.get(cpf, {}).get("nome", "")
    return (retorno("P000", "SUCESSO") + dados_candidato(cpf) + el("numero", len(ladvs))
            + el("conteudo", pdf(["LADV nr %d" % len(ladvs), "Nome: " + nome, "CPF: " + cpf,
                                  "Emitida em " + date.today().strftime("%d/%m/%Y")])))


def produtividade(r):
    if campo(r, "chave_pesquisa") == "1":
        municipios = sorted({c["municipio"] for c in candidatos.values()})
        meses = sorted({"%02d" % c["data"].month for c in candidatos.values()})
        anos = sorted({str(c["data"].year) for c in candidatos.values()})
        return retorno("P000", "SUCESSO") + "<consultar_produtividade><ciretrans>%s</ciretrans><meses>%s</meses><anos>%s</anos></consultar_produtividade>" % (
            "".join(el("ciretran", "Ciretran " + m, codigo=m) for m in municipios),
            "".join(el("mes", "", numero=m) for m in meses), "".join(el("ano", a) for a in anos))
    ciretran, mes, ano = campo(r, "ciretran"), campo(r, "mes"), campo(r, "ano")
    cab = ["Nome", "Total de questões", "Acertos", "% de acertos", "Erros", "% de erros"]
    linhas = [[c["nome"] or c["cpf"], "0", "0", "0", "0", "0"] for c in candidatos.values()
              if c["municipio"] == ciretran and "%02d" % c["data"].month == mes and str(c["data"].year) == ano]
    return (retorno("P000", "SUCESSO") + "<cabecalho>%s</cabecalho>" % "".join(el("coluna", t) for t in cab)
            + "".join("<corpo>%s</corpo>" % "".join(el("coluna", v) for v in l) for l in sorted(linhas)))


def frequencia(r):
    cpf = campo(r, "cpf")
    return retorno("P000", "SUCESSO") + el("nome", candidatos.get(cpf, {}).get("nome", "")) + el("cpf", cpf)


def certificado(r):
    certificados.append({k: campo(r, k) for k in ("cpf_candidato", "tipo_certificado", "num_certificado", "data_emissao")})
    return retorno("P000", "SUCESSO") + el("mensagem", "Certificado %s recebido" % campo(r, "num_certificado")) + el("conteudo", "")


def responde(dados):
    try:
        raiz = ET.fromstring(dados)
    except ET.ParseError:
        return "<operacao>%s</operacao>" % retorno("E009", "FALHA_PROCESSAMENTO_REQUISICAO")
    op = raiz.get("codigo", "")
    with trava:
        if op in ("3015", "3018", "3019", "3023", "3026"):
            corpo = dae(op, raiz)
        elif op in ("3016", "3031"):
            corpo = agenda(op, raiz)
        else:
            f = {"1000": exames, "1010": ladv, "1020": produtividade, "1400": frequencia, "2000": certificado}.get(op)
            corpo = f(raiz) if f else retorno("E002", "OPERACAO_INVALIDA")
    return '<operacao codigo="%s">%s</operacao>' % (escape(op, {'"': "&quot;"}), corpo)


class Sessao(socketserver.BaseRequestHandler):
    def handle(self):
        """Reads until the bytes form a whole XML document (the client does not close its side)."""
        self.request.settimeout(10)
        dados = b""
        while True:
            try:
                parte = self.request.recv(65536)
            except socket.timeout:
                break
            if not parte:
                break
            dados += parte
            try:
                ET.fromstring(dados.rstrip(b"\0"))
                break
            except ET.ParseError:
                continue
        if not dados:
            return
        resposta = responde(dados.rstrip(b"\0"))
        print("%s -> %s" % (dados[:120], resposta[:120]), flush=True)
        self.request.sendall(('<?xml version="1.0" encoding="utf-8"?>' + resposta).encode("utf-8"))
        self.request.shutdown(socket.SHUT_WR)


class Servidor(socketserver.ThreadingTCPServer):
    allow_reuse_address = True
    daemon_threads = True


if __name__ == "__main__":
    with Servidor(("127.0.0.1", PORTA), Sessao) as s:
        print("Serviço de envio local em 127.0.0.1:%d" % PORTA, flush=True)
        s.serve_forever()
