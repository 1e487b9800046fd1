# Starts the stand-ins the program talks to. Sourced by scripts/start.sh and scripts/test.sh.
#   start_printer            cupsd with the cups-pdf queue "PDF" (the label printer stand-in)
#   start_smtp PORT DIR      Debian's aiosmtpd on 127.0.0.1:PORT, each mail saved in DIR/new
#   start_sql PORT DBFILE    the SQL Server stand-in (stubs/SqlServer) with the schema
root=$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)

wait_port() {
    for _ in $(seq 1 100); do
        (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null && return 0
        sleep 0.2
    done
    echo "nothing answers on port $1" >&2
    return 1
}

free_port() {
    python3 -c 'import socket; s = socket.socket(); s.bind(("127.0.0.1", 0)); print(s.getsockname()[1])'
}

start_printer() {
    pgrep -x cupsd >/dev/null || { /usr/sbin/cupsd -f & }
    for _ in $(seq 1 50); do lpstat -r >/dev/null 2>&1 && break; sleep 0.2; done
    lpstat -p PDF >/dev/null 2>&1 ||
        lpadmin -p PDF -v cups-pdf:/ -E -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd -o printer-is-shared=false
}

start_smtp() {
    /usr/bin/python3 -m aiosmtpd -n -l "127.0.0.1:$1" -c aiosmtpd.handlers.Mailbox "$2" &
    wait_port "$1"
}

start_sql() {
    dotnet "$root/stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll" "$1" "$2" "$root/src/包装打标系统/db/schema.sql" &
    wait_port "$1"
}
