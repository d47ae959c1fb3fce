import os, re, signal, subprocess, time
import pytest, requests

SITE = "http://127.0.0.1:8080/"


@pytest.fixture(scope="session", autouse=True)
def site():
    server = subprocess.Popen([os.path.join(os.path.dirname(__file__), "..", "start")], start_new_session=True)
    for _ in range(180):
        try:
            if requests.get(SITE + "Default.aspx").ok:
                break
        except requests.ConnectionError:
            pass
        time.sleep(1)
    yield
    os.killpg(server.pid, signal.SIGTERM)


def postback(session, page, **fields):
    data = dict(re.findall(r'type="hidden" name="([^"]+)" id="[^"]*" value="([^"]*)"', page.text))
    data.update(fields)
    return session.post(page.url, data=data, allow_redirects=False)
