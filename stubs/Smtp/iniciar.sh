#!/bin/sh
# Sobe o servidor SMTP que fica no lugar do servidor de e-mail da central (servidor.py, com o
# aiosmtpd do Debian) em localhost:587 com STARTTLS; as mensagens ficam em stubs/Smtp/caixa.
# Na primeira vez cria um certificado para localhost e o põe nos repositórios de certificados do
# sistema e do Mono (ca-certificates-mono, cert-sync); por isso, e pela porta 587, roda como root.
set -e
cd "$(dirname "$0")"
if [ ! -f cert/localhost.crt ]; then
    mkdir -p cert
    openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj /CN=localhost \
        -addext subjectAltName=DNS:localhost -keyout cert/localhost.key -out cert/localhost.crt 2>/dev/null
fi
if ! cmp -s cert/localhost.crt /usr/local/share/ca-certificates/smtp-localhost.crt; then
    cp cert/localhost.crt /usr/local/share/ca-certificates/smtp-localhost.crt
    update-ca-certificates >/dev/null 2>&1
    cert-sync --quiet /etc/ssl/certs/ca-certificates.crt
fi
mkdir -p caixa/tmp caixa/new caixa/cur
exec /usr/bin/python3 servidor.py cert/localhost.crt cert/localhost.key caixa
