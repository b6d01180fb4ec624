#!/usr/bin/env bash
# The start: ./run.sh nsEnviar <command> <serie> <id> <idUsuario> <corte> <caja> <adj1> <adj2> <adj3> <automatico>
#            ./run.sh MelneMex
# Lays the databases beside the exe when missing, starts the local stand-ins (server on 127.0.0.1:8089,
# SMTP on 127.0.0.1:2525, the CUPS printer PDF) when not running, points the settings at them and runs the exe with mono.
set -euo pipefail
# The program formats and reads amounts as on its Windows machines (es-MX: "$1,234.50").
export LANG=es_MX.UTF-8
raiz="$(cd "$(dirname "$0")" && pwd)"
programa="${1:?nsEnviar o MelneMex}"; shift
case "$programa" in
  nsEnviar) dir="$raiz/Telnevo/bin/Debug/net48" ;;
  MelneMex) dir="$raiz/MelneMex/bin/Debug/net48" ;;
  *) echo "programa desconocido: $programa" >&2; exit 2 ;;
esac
[ -f "$dir/$programa.exe" ] || dotnet build "$raiz/Enterprise.sln" -v q -nologo >/dev/null
servidor="$raiz/stubs/Servidor/bin/Debug/net48/Servidor.exe"
escuchando() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }
if ! escuchando 8089; then
  mono "$servidor" 8089 > "$raiz/servidor.log" 2>&1 &
  for _ in $(seq 50); do escuchando 8089 && break; sleep 0.1; done
fi
if ! escuchando 2525; then
  mkdir -p "$raiz/correo"/{cur,new,tmp}
  /usr/bin/python3 -m aiosmtpd -n -l 127.0.0.1:2525 -c aiosmtpd.handlers.Mailbox "$raiz/correo" > /dev/null 2>&1 &
fi
# The printer: Debian's CUPS with its PDF printer, a queue PDF that writes each printed page to a PDF under ~/PDF.
if command -v cupsd > /dev/null; then
  pgrep -x cupsd > /dev/null || cupsd || true
  lpstat -v PDF > /dev/null 2>&1 || lpadmin -p PDF -v cups-pdf:/ -E -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd || true
fi
# Every host the code names points at the local server.
sed -i -E 's#(key="(dominioWebService|servidorActualizaciones|servidorActualizacionesAlterno|portalWeb)" value=")[^"]*#\1http://127.0.0.1:8089#' "$dir/$programa.exe.config" 2>/dev/null || true
sed -i -E 's#(key="graphFacebook" value=")[^"]*#\1http://127.0.0.1:8089/tienda/graph#' "$dir/$programa.exe.config" 2>/dev/null || true
sed -i -E 's#(key="Telnevo_FH[A-Za-z0-9]+_(Ws[A-Za-z0-9]+)" value=")[^"]*#\1http://127.0.0.1:8089/\2#' "$dir/$programa.exe.config" 2>/dev/null || true
cd "$dir"
if [ "$programa" = nsEnviar ]; then
  # The company's files folder (tblempresas.ruta, otros.rutafotos) is the exe folder's archivos by its absolute path:
  # Mono's File.Exists maps no '\' in a relative path (the CSD key in archivos/sat was not found).
  if [ ! -f bd/generales.mdb ]; then
    sqlite3 bd/generales.mdb < bd/generales.sql
    sqlite3 bd/generales.mdb ".parameter set @ruta '$dir/archivos'" "update tblempresas set ruta = @ruta"
  fi
  # One folder per document type; the other spellings the code writes and reads are links to it (one folder on Windows).
  mkdir -p archivos/{Facturas,NotasCredito,Pagos,PagosCompra,Reportes,Ventas,Cotizaciones,Compras,Ordenes,sat,temp}
  for l in FACTURAS:Facturas facturas:Facturas NOTASCREDITO:NotasCredito Notascredito:NotasCredito notascredito:NotasCredito \
    PAGOS:Pagos pagos:Pagos reportes:Reportes VENTAS:Ventas ventas:Ventas COTIZACIONES:Cotizaciones COMPRAS:Compras ORDENES:Ordenes; do
    [ -e "archivos/${l%:*}" ] || ln -s "${l#*:}" "archivos/${l%:*}"
  done
  if [ ! -f bd/empresa.mdb ]; then
    sqlite3 bd/empresa.mdb "VACUUM;"
    MONO_IOMAP=all xvfb-run -a mono nsEnviar.exe ACTUALIZARBD "" "" 1 > /dev/null 2>&1 || true
    sqlite3 bd/empresa.mdb ".parameter set @ruta '$dir/archivos'" "update otros set rutafotos = @ruta"
  fi
else
  [ -f bd/MelneMex.accdb ] || sqlite3 bd/MelneMex.accdb < bd/MelneMex.sql
  # Both top-up providers' endpoints point at the local server, over plain http.
  sed -i -E -e 's#address="[^"]*/((machine|wsTransactions)\.asmx)"#address="http://127.0.0.1:8089/\1"#' \
    -e 's#security mode="Transport"#security mode="None"#' MelneMex.exe.config
fi
if [ -n "${DISPLAY:-}" ]; then exec env MONO_IOMAP=all mono "$programa.exe" "$@"; fi
exec env MONO_IOMAP=all xvfb-run -a mono "$programa.exe" "$@"
