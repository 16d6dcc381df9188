"""Stand-in for the YouTube Data API v3 (GET .../youtube/v3/videos?id=ID), which no machine here
reaches. Answers with the fields that Galeria reads, for the videos of youtube_videos.json beside
this file, and with an empty items list for an id it does not hold.
Usage: python3 youtube_api.py PORT"""
import json, os, sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlparse, parse_qs

with open(os.path.join(os.path.dirname(os.path.abspath(__file__)), "youtube_videos.json"), encoding="utf-8") as f:
    VIDEOS = json.load(f)


def thumbnail(video_id, name, width, height):
    return {"url": "https://i.ytimg.com/vi/%s/%s.jpg" % (video_id, name), "width": width, "height": height}


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        address = urlparse(self.path)
        if address.path != "/youtube/v3/videos":
            self.send_error(404)
            return
        items = []
        for video_id in parse_qs(address.query).get("id", [""])[0].split(","):
            if video_id in VIDEOS:
                snippet = dict(VIDEOS[video_id])
                snippet["thumbnails"] = {"default": thumbnail(video_id, "default", 120, 90),
                                         "medium": thumbnail(video_id, "mqdefault", 320, 180),
                                         "high": thumbnail(video_id, "hqdefault", 480, 360)}
                items.append({"id": video_id, "snippet": snippet})
        body = json.dumps({"items": items}).encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "application/json; charset=UTF-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
