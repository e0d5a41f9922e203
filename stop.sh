#!/usr/bin/env bash
# Stops what start.sh started (PostgreSQL keeps running).
cd "$(dirname "$0")"
[ -f .run/nginx.pid ] && nginx -p "$PWD/" -c nginx.conf -s stop
for p in fastcgi gateway; do [ -f .run/$p.pid ] && kill "$(cat .run/$p.pid)" 2>/dev/null; rm -f .run/$p.pid; done
true
