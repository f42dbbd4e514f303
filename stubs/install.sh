#!/bin/sh
# Stand-in for the installer: lays out the program's folder under Documents ($HOME under Mono) as
# FormMain_Load reads it, with magick.exe in ffmpeg, and creates the user's Pictures folder.
set -e
dir="$HOME/DORLAREL Image Converter"
mkdir -p "$dir/ffmpeg" "$dir/Temp" "$dir/runtime" "$HOME/Pictures"
ln -sfn ffmpeg "$dir/ffmpeg\\"
cp "$(dirname "$0")/magick.exe" "$dir/ffmpeg/magick.exe"
