#!/usr/bin/env python3
"""Stand-in for the speech recognizer that VoiceSearch posts its FLAC recording to (speech-api v1).

It listens on 127.0.0.1:$RECOGNIZER_PORT as the program's HTTP proxy, so the recognizer URL in the
program stays as it is. The posted FLAC is converted by sox to 16 kHz mono and recognized by
Debian's pocketsphinx with the pocketsphinx-en-us model, the only one served, whatever the lang.
"""
import http.server
import json
import os
import subprocess
import tempfile
import urllib.parse
import uuid

MODEL = "/usr/share/pocketsphinx/model/en-us/"
LOG_BASE = 1.0001  # pocketsphinx's default -logbase: scores are logarithms to this base


def recognize(flac, count):
    """Returns up to count distinct phrases, best first, each with its pocketsphinx score."""
    with tempfile.TemporaryDirectory() as folder:
        with open(os.path.join(folder, "record.flac"), "wb") as f:
            f.write(flac)
        subprocess.run(["sox", "-D", "record.flac", "-r", "16000", "-c", "1", "-b", "16", "record.wav"],
                       cwd=folder, check=True)
        with open(os.path.join(folder, "control"), "w") as f:
            f.write("record\n")
        subprocess.run(["pocketsphinx_batch", "-adcin", "yes", "-cepdir", ".", "-cepext", ".wav",
                        "-ctl", "control", "-nbest", str(count * 4), "-nbestdir", ".",
                        "-hmm", MODEL + "en-us", "-lm", MODEL + "en-us.lm.bin",
                        "-dict", MODEL + "cmudict-en-us.dict"],
                       cwd=folder, check=True, capture_output=True)
        with open(os.path.join(folder, "record.hyp")) as f:
            lines = f.read().splitlines()
    phrases = {}
    for line in lines:
        text, _, score = line.rpartition(" ")
        if text and text not in phrases:
            phrases[text] = int(score)
    return list(phrases.items())[:count]


class Recognizer(http.server.BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def do_POST(self):
        url = urllib.parse.urlsplit(self.path)
        flac = self.rfile.read(int(self.headers["Content-Length"]))
        if not url.path.endswith("/speech-api/v1/recognize"):
            self.send_error(404)
            return
        count = int(urllib.parse.parse_qs(url.query).get("maxresults", ["1"])[0])
        phrases = recognize(flac, count)
        total = sum(LOG_BASE ** (score - phrases[0][1]) for _, score in phrases)
        body = json.dumps({
            "status": 0 if phrases else 5,
            "id": uuid.uuid4().hex,
            "hypotheses": [{"utterance": text, "confidence": LOG_BASE ** (score - phrases[0][1]) / total}
                           for text, score in phrases],
        }).encode()
        self.send_response(200)
        self.send_header("Content-Type", "application/json; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


if __name__ == "__main__":
    port = int(os.environ.get("RECOGNIZER_PORT", "8399"))
    http.server.ThreadingHTTPServer(("127.0.0.1", port), Recognizer).serve_forever()
