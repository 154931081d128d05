#!/bin/bash
# Stand-in for the Oracle server: MariaDB with the database, user and tables of src/App.config.
set -e
command -v mariadbd >/dev/null || { apt-get update; DEBIAN_FRONTEND=noninteractive apt-get install -y mariadb-server; }
mariadb-admin ping >/dev/null 2>&1 || service mariadb start
mariadb -e "CREATE DATABASE IF NOT EXISTS mt2162; CREATE USER IF NOT EXISTS mt2162@localhost IDENTIFIED BY 'mt2162'; GRANT ALL ON mt2162.* TO mt2162@localhost"
mariadb mt2162 -e "SELECT 1 FROM TENPO" >/dev/null 2>&1 || mariadb mt2162 < src/schema.sql
