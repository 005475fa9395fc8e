#!/bin/bash
# Inicia o programa com o que ele precisa de stubs/: compila o que falta, sobe o substituto do
# SQL Server na porta 1433 (bdCPS.sql e amostra.sql) e o servidor SMTP, se nada escuta nessas
# portas, espera os dois e roda SPERMCONTROL.exe com os argumentos dados. Quando o programa fecha,
# para o que subiu. Roda como root, pelo servidor SMTP (stubs/Smtp/iniciar.sh).
# Uso: stubs/iniciar.sh [tela] [IdUsuario] [Lingua] [Central] [IdKm]
cd "$(dirname "$0")/.."
programa=004_SPERMCONTROL6/bin/Debug/net48/SPERMCONTROL.exe
banco=stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll
[ -f "$programa" ] && [ -f "$banco" ] || dotnet build SPERMCONTROL.sln || exit 1
escuta() { (echo > /dev/tcp/127.0.0.1/$1) 2>/dev/null; }
subiram=
trap 'kill $subiram 2>/dev/null' EXIT
escuta 1433 || { dotnet "$banco" 1433 001_AcessoBancoDados/sql/bdCPS.sql stubs/SqlServer/amostra.sql & subiram="$subiram $!"; }
escuta 587 || { stubs/Smtp/iniciar.sh & subiram="$subiram $!"; }
for i in $(seq 1 60); do escuta 1433 && escuta 587 && break; sleep 0.5; done
cd "$(dirname "$programa")"
LANG=pt_BR.UTF-8 mono SPERMCONTROL.exe "$@"
