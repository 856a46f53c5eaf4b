"""Browser-like client for the running site: cookies, GETs and postbacks of __doPostBack links."""
import html
import http.cookiejar
import re
import urllib.parse
import urllib.request

BASE = 'http://127.0.0.1:8080/'


class NoRedirect(urllib.request.HTTPRedirectHandler):
    def redirect_request(self, *args):
        return None


class Browser:
    def __init__(self, follow=True):
        handlers = [urllib.request.HTTPCookieProcessor(http.cookiejar.CookieJar())]
        self.opener = urllib.request.build_opener(*handlers + ([] if follow else [NoRedirect()]))
        self.page, self.url = '', BASE

    def open(self, path, form=None):
        self.url = urllib.parse.urljoin(self.url, path)
        data = urllib.parse.urlencode(form).encode() if form is not None else None
        with self.opener.open(self.url, data, timeout=60) as reply:
            self.page = reply.read().decode('utf-8')
        return self.page

    def click(self, text, grid='', row=''):
        """Posts back the __doPostBack link named `text` of control `grid`, in the table row holding `row`."""
        page = html.unescape(self.page)
        area = re.search(r'<tr[^>]*>(?:(?!</?tr\b).)*%s.*?</tr>' % re.escape(row), page, re.S).group(0) if row else page
        target = re.search(r"__doPostBack\('(%s[^']*)',''\)\">%s</a>" % (re.escape(grid), re.escape(text)), area).group(1)
        form = dict(re.findall(r'<input type="hidden" name="([^"]+)" id="[^"]+" value="([^"]*)"', page))
        form.update(__EVENTTARGET=target, __EVENTARGUMENT='')
        return self.open(re.search(r'<form[^>]* action="([^"]*)"', page).group(1), form)
