# The environment that ./start.sh and ./test.sh share: the stand-ins in stubs/ take the place of
# the Windows libraries, programs and servers that VoiceSearch calls.
STUBS=$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)
export LD_LIBRARY_PATH="$STUBS/lib${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
export LD_PRELOAD="$STUBS/lib/libopenurl.so"
export PATH="$STUBS/bin:$PATH"
export MONO_IOMAP=all
export RECOGNIZER_PORT="${RECOGNIZER_PORT:-8399}"
export http_proxy="http://127.0.0.1:$RECOGNIZER_PORT"
# The program records into the Templates folder, which Windows always has and Mono puts here.
mkdir -p "$HOME/Templates"

recognizer_listening() {
    (exec 3<>"/dev/tcp/127.0.0.1/$RECOGNIZER_PORT") 2>/dev/null
}

# Starts the recognizer stand-in unless it is already listening.
start_recognizer() {
    recognizer_listening && return
    python3 "$STUBS/recognizer.py" > "$STUBS/lib/recognizer.log" 2>&1 &
    RECOGNIZER_PID=$!
    for _ in $(seq 50); do
        recognizer_listening && return
        sleep 0.1
    done
}
