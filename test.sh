# nc plays the realm.
set -e
dotnet build
{ printf 'a\nb\n' | timeout 60 nc -lq0 9000; sleep 2; echo; } | (sleep 1; dotnet run --no-build -- nsp://localhost:9000) > bin/log
printf 'Message :a\nMessage :b\nExiting the application\n' | diff - bin/log
echo "1 passed, 0 failed"
