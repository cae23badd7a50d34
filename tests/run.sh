#!/bin/bash
# Builds the site, starts it, and checks its pages and ProductCMS's calls over HTTP.
cd "$(dirname "$0")/.."
dotnet build -nologo -v q || exit 1
./start.sh > /tmp/productpages-site.log 2>&1 &
site=$!
trap 'kill $site' EXIT
url=http://127.0.0.1:8080
for i in $(seq 60); do
	code=$(curl -s -o /dev/null -w '%{http_code}' $url/index.aspx)
	[ "$code" != 000 ] && [ "$code" != 502 ] && break
	sleep 1
done
passed=0 failed=0
check() { # name, wanted, got
	if [ "$3" = "$2" ]; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAIL $1: got '$3', want '$2'"; fi
}
cms() { curl -s -G $url/tests/ProductCMS.aspx --data-urlencode "call=$1" --data-urlencode "text=$2" "${@:3}"; }

check "home page" dsfdf "$(curl -s $url/index.aspx)"
check "product list" ProductList.aspx "$(curl -s $url/ProductList.aspx)"
check "product page" ShowProduct.aspx "$(curl -s $url/ShowProduct.aspx)"

text='产品 Größe 1+1/2=ok'
check "Encrypt of hello" tBVivRHcJvE= "$(cms Encrypt hello)"
check "Decrypt(Encrypt(text))" "$text" "$(cms Decrypt "$(cms Encrypt "$text")")"
check "Decrypt of non-Base64 gives no text" "" "$(cms Decrypt 'not base64!')"
configured=$(sed -n 's/.*key="YXCookieName" value="\([^"]*\)".*/\1/p' Web.config)
cookie=$(printf %s "$configured" | md5sum | cut -c1-32 | tr a-f A-F)
check "GetCookieName" "$cookie" "$(cms GetCookieName '')"
IFS='|' read -r status location set_cookie < <(cms LoginOut '' -o /dev/null -w '%{http_code}|%header{location}|%header{set-cookie}')
check "LoginOut redirect" "302 /Default.aspx" "$status $location"
expired=$([ "$(date -d "${set_cookie##*expires=}" +%s)" -le "$(date +%s)" ] && echo expired)
check "LoginOut expired cookie" "$cookie= expired" "${set_cookie%%;*} $expired"
check "LoginOut lands on Default.aspx" dsfdf "$(cms LoginOut '' -L)"

echo "$passed passed, $failed failed"
[ "$failed" = 0 ]
