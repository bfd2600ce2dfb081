#!/bin/bash
# Test certificates for the ECR stand-in (not real ones): ROOT.crt and SUBROOT.crt (DER) with the issuer names GMP3Library checks,
# ECR.pfx (the device certificate, issued by SUBROOT, with its key) and OTHER.pfx (a device certificate of another issuer).
# Usage: make-certs.sh <folder>   (the folder of GMP3Library.dll, where it looks for ROOT.crt and SUBROOT.crt)
set -euo pipefail
out="$1"; mkdir -p "$out"
t=$(mktemp -d); trap 'rm -rf "$t"' EXIT
root="/C=TR/L=Gebze - Kocaeli/O=Türkiye Bilimsel ve Teknolojik Araştırma Kurumu - TÜBİTAK/OU=Ulusal Elektronik ve Kriptoloji Araştırma Enstitüsü - UEKAE/OU=Kamu Sertifikasyon Merkezi/CN=KamuSM Kurumsal Kök Sertifika Hizmet Sağlayıcısı - Sürüm 1"
ca="basicConstraints=critical,CA:TRUE
keyUsage=critical,keyCertSign,cRLSign
subjectKeyIdentifier=hash"
dev="basicConstraints=CA:FALSE
keyUsage=critical,digitalSignature
authorityKeyIdentifier=keyid"
key() { openssl genrsa -out "$t/$1.key" 2048 2>/dev/null; }
# cert <name> <subject> <extensions> [<issuer name>]: self-signed without an issuer
cert() {
    key "$1"
    printf '%s\n' "$3" > "$t/$1.ext"
    openssl req -new -utf8 -key "$t/$1.key" -subj "$2" -out "$t/$1.csr"
    if [ $# -gt 3 ]; then sign=(-CA "$t/$4.crt" -CAkey "$t/$4.key"); else sign=(-signkey "$t/$1.key"); fi
    openssl x509 -req -sha256 -days 3650 -set_serial "0x$(openssl rand -hex 8)" -in "$t/$1.csr" "${sign[@]}" -extfile "$t/$1.ext" -out "$t/$1.crt" 2>/dev/null
}
pfx() { openssl pkcs12 -export -in "$t/$1.crt" -inkey "$t/$1.key" -passout pass: -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1 -out "$out/$2"; }
cert ROOT "$root" "$ca"
cert SUBROOT "/C=TR/CN=Odeme Kaydedici Cihaz Elektronik Sertifika Hizmet Saglayicisi-S1" "$ca" ROOT
cert ECR "/C=TR/CN=ECR Test Device" "$dev" SUBROOT
cert OTHER "/C=TR/CN=Other Device" "${dev%authorityKeyIdentifier*}"
openssl x509 -in "$t/ROOT.crt" -outform DER -out "$out/ROOT.crt"
openssl x509 -in "$t/SUBROOT.crt" -outform DER -out "$out/SUBROOT.crt"
pfx ECR ECR.pfx
pfx OTHER OTHER.pfx
