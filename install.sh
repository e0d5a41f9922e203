#!/usr/bin/env bash
# Install step: the Debian packages the site needs to build, run and be tested. Safe to run twice.
set -e
export DEBIAN_FRONTEND=noninteractive
apt-get update
apt-get install -y --no-install-recommends mono-complete mono-fastcgi-server4 nginx-light postgresql lame libgdiplus fonts-dejavu-core
