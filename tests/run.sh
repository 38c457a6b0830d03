#!/usr/bin/env bash
dotnet build -o out || exit 1
tmp=$(mktemp -d)
cp -r stubs/thermal_zone0 $tmp
sed -e "s|/sys/class/thermal|$tmp|" -e 's|"10"|"1"|' App.config > out/ThermalControl.exe.config
/usr/bin/python3 -u -m aiosmtpd -n -l 127.0.0.1:2525 > $tmp/smtp &
mono out/ThermalControl.exe > /dev/null &
trap 'kill $(jobs -p); rm -r $tmp' EXIT
url=http://localhost:8000/ThermalControl
curl -so /dev/null --retry-connrefused --retry 6 $url
pass=0 fail=0

call() {
    curl -s $url -H 'Content-Type: text/xml' -H "SOAPAction: http://tempuri.org/IThermalControl/$1" \
        -d "<Envelope xmlns=\"http://schemas.xmlsoap.org/soap/envelope/\"><Body><$1 xmlns=\"http://tempuri.org/\">$2</$1></Body></Envelope>"
}

put() {
    call set$1 "<${1,}>$2</${1,}>" > /dev/null
    call get$1
}

mail() {
    call sendTestMail "<MailSrvAddr>$1</MailSrvAddr><MailSrvUsername>me@localhost</MailSrvUsername><MailNotificationTo>to@localhost</MailNotificationTo>"
}

check() {
    grep -qz "$2" <<< "$3" && pass=$((pass + 1)) || { fail=$((fail + 1)); echo "FAIL: $1: $3"; }
}

check "mail server" '>127.0.0.1:2525<.*>me@localhost<' "$(put MailSrvAddr 127.0.0.1:2525; put MailSrvUsername me@localhost)"
check "notification" '>to@localhost<.*>Hot<.*>Body<' "$(put MailNotificationTo to@localhost; put MailNotificationSubject Hot; put MailNotificationBody Body)"
sleep 2
below=$(grep -c 'Subject: Hot' $tmp/smtp)
check "threshold" '>40.25<' "$(put SensorThreshold 40.25)"
check "sensor" '>stub-thermal-zone<.*>45<' "$(call getSensorValue)"

check "test mail" '>true<.*Subject: Test mail' "$(mail 127.0.0.1:2525; cat $tmp/smtp)"
check "test mail to a closed port" '>false<.*<errmsg>[^<]' "$(mail 127.0.0.1:9)"

sleep 3
check "notification mail" '^0 1\b' "$below $(grep -c 'Subject: Hot' $tmp/smtp)"

echo garbled > $tmp/thermal_zone0/temp
check "garbled sensor" '>false<.*<errmsg>[^<]' "$(call getSensorValue)"

echo "$pass passed, $fail failed"
[ $fail = 0 ]
