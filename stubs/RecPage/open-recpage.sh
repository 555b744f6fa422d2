#!/bin/bash
# Launcher of the recognition-page stand-in, for the URL_RecWindow setting. Each line appended to
# $RECPAGE_INPUT (default /tmp/recpage-input.txt) is heard as one phrase; $RECPAGE_SERVER is the
# speech server's address (default ws://localhost:55100/).
dir=$(cd "$(dirname "$0")" && pwd)
input=${RECPAGE_INPUT:-/tmp/recpage-input.txt}
touch "$input"
exec mono "$dir/bin/Debug/net48/RecPage.exe" ${RECPAGE_SERVER:+"$RECPAGE_SERVER"} < <(tail -n 0 --pid=$$ -f "$input")
