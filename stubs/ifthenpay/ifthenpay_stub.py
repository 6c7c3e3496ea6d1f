#!/usr/bin/env python3
"""Stand-in for IfThenPay's back office (not part of this program).

It answers the payment queries of the Facturação import (frmProcessarIfThen) from a payments file,
on 127.0.0.1. The protocol is this project's own:

    GET /pagamentos?chave=K&entidade=E&subentidade=S&de=AAAA-MM-DD&ate=AAAA-MM-DD

answers 200 text/plain (UTF-8) with the header line and the payments of entity E and sub-entity S
paid between the two dates (both included), 403 when K is not the key given at start, 400 when a
field is missing or a date is malformed. The payments file (re-read on every query) has the same
lines, separated by ';':

    id;entidade;subentidade;referencia;valor;data
    1;11111;222;222000123;45.50;2026-01-15 10:30:00

Start:  python3 stubs/ifthenpay/ifthenpay_stub.py --chave K --pagamentos FILE [--porta 8089]
"""
import argparse
import datetime
import http.server
import urllib.parse

CABECALHO = "id;entidade;subentidade;referencia;valor;data"


def ler_pagamentos(path):
    linhas = []
    with open(path, encoding="utf-8") as f:
        for n, linha in enumerate(f):
            linha = linha.strip()
            if not linha or (n == 0 and linha.startswith("id;")):
                continue
            campos = linha.split(";")
            if len(campos) != 6:
                continue
            linhas.append(campos)
    return linhas


def criar_handler(chave, path):
    class Handler(http.server.BaseHTTPRequestHandler):
        def responder(self, codigo, texto):
            corpo = texto.encode("utf-8")
            self.send_response(codigo)
            self.send_header("Content-Type", "text/plain; charset=utf-8")
            self.send_header("Content-Length", str(len(corpo)))
            self.end_headers()
            self.wfile.write(corpo)

        def do_GET(self):
            url = urllib.parse.urlparse(self.path)
            if url.path.rstrip("/") != "/pagamentos":
                return self.responder(404, "pedido desconhecido\n")
            q = {k: v[0] for k, v in urllib.parse.parse_qs(url.query).items()}
            campos = ("chave", "entidade", "subentidade", "de", "ate")
            if any(not q.get(c) for c in campos):
                return self.responder(400, "faltam campos: " + ", ".join(campos) + "\n")
            if q["chave"] != chave:
                return self.responder(403, "chave invalida\n")
            try:
                de = datetime.date.fromisoformat(q["de"])
                ate = datetime.date.fromisoformat(q["ate"])
            except ValueError:
                return self.responder(400, "datas no formato AAAA-MM-DD\n")
            saida = [CABECALHO]
            for pagamento in ler_pagamentos(path):
                data = datetime.date.fromisoformat(pagamento[5][:10])
                if pagamento[1] == q["entidade"] and pagamento[2] == q["subentidade"] and de <= data <= ate:
                    saida.append(";".join(pagamento))
            self.responder(200, "\n".join(saida) + "\n")

        def log_message(self, formato, *args):
            pass

    return Handler


def main():
    p = argparse.ArgumentParser(description="Substituto do backoffice IfThenPay (consultas de pagamentos).")
    p.add_argument("--chave", required=True, help="a chave de backoffice aceite")
    p.add_argument("--pagamentos", required=True, help="o ficheiro de pagamentos")
    p.add_argument("--porta", type=int, default=8089)
    a = p.parse_args()
    servidor = http.server.ThreadingHTTPServer(("127.0.0.1", a.porta), criar_handler(a.chave, a.pagamentos))
    print("IfThenPay (substituto) em http://127.0.0.1:%d/pagamentos" % a.porta, flush=True)
    try:
        servidor.serve_forever()
    except KeyboardInterrupt:
        pass


if __name__ == "__main__":
    main()
