#!/bin/bash
# Starts VoiceSearch, as built by ./test.sh, on $DISPLAY with the stand-ins from stubs/.
cd "$(dirname "$0")"
. stubs/env.sh
export MIC_WAV="${MIC_WAV:-$STUBS/lib/silence.wav}"
start_recognizer
cd src/bin/Debug/net48 && exec "$STUBS/lib/VoiceSearch" VoiceSearch.exe
