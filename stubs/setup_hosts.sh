#!/bin/bash
# Points the outside services' host names at this machine for their stand-ins (license_server,
# sync_service): an /etc/hosts line for each, and a certificate for both names from a local
# authority that the machine (and Mono, through ca-certificates-mono) trusts, kept in
# /var/lib/belnoto-stand-ins for every checkout. Run as root; it does its work once and leaves
# what is already there.
set -e
certs=/var/lib/belnoto-stand-ins
grep -q "license-server.example" /etc/hosts || echo "127.0.0.2 license-server.example" >> /etc/hosts
grep -q "sync-service.example" /etc/hosts || echo "127.0.0.3 sync-service.example" >> /etc/hosts
if [ ! -f "$certs/server.pem" ]; then
    mkdir -p "$certs"
    openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=Belnoto stand-ins local authority" \
        -keyout "$certs/ca.key" -out "$certs/ca.crt" 2>/dev/null
    openssl req -newkey rsa:2048 -nodes -subj "/CN=license-server.example" \
        -keyout "$certs/server.key" -out "$certs/server.csr" 2>/dev/null
    printf 'subjectAltName=DNS:license-server.example,DNS:sync-service.example\n' > "$certs/san.ext"
    openssl x509 -req -in "$certs/server.csr" -CA "$certs/ca.crt" -CAkey "$certs/ca.key" -CAcreateserial \
        -days 3650 -extfile "$certs/san.ext" -out "$certs/server.crt" 2>/dev/null
    cat "$certs/server.crt" "$certs/server.key" > "$certs/server.pem"
fi
if ! cmp -s "$certs/ca.crt" /usr/local/share/ca-certificates/belnoto-stand-ins.crt; then
    cp "$certs/ca.crt" /usr/local/share/ca-certificates/belnoto-stand-ins.crt
    update-ca-certificates >/dev/null 2>&1
fi
