# Servidor SMTP no lugar do servidor de e-mail da central: o aiosmtpd do Debian (python3-aiosmtpd)
# em localhost:587 com STARTTLS; guarda cada mensagem recebida no Maildir da pasta dada.
# Só configura o aiosmtpd, o que a linha de comando dele não faz: aceita o login que o programa
# manda e aceita as assinaturas SHA-1 do TLS do Mono.
import signal
import ssl
import sys

from aiosmtpd.controller import Controller
from aiosmtpd.handlers import Mailbox
from aiosmtpd.smtp import AuthResult

certificado, chave, caixa = sys.argv[1:4]
tls = ssl.create_default_context(ssl.Purpose.CLIENT_AUTH)
tls.set_ciphers("DEFAULT:@SECLEVEL=0")
tls.load_cert_chain(certificado, chave)
servidor = Controller(Mailbox(caixa), hostname="localhost", port=587, tls_context=tls, require_starttls=True,
                      authenticator=lambda *login: AuthResult(success=True))
servidor.start()
print("SMTP em localhost:587", flush=True)
signal.sigwait([signal.SIGINT, signal.SIGTERM])
servidor.stop()
