#!/bin/bash
# Serves the site at http://127.0.0.1:8080/ : nginx in front of Mono's FastCGI server.
cd "$(dirname "$0")"
fastcgi-mono-server4 /applications=/:. /socket=tcp:127.0.0.1:9000 &
nginx -p "$PWD" -c nginx.conf &
trap 'kill $(jobs -p); exit' INT TERM
wait
