import re
import requests
from conftest import SITE, postback

MANAGER = "ctl00$MainColumn$RadAjaxManager1"


def test_home_lists_first_three_deals():
    page = requests.get(SITE + "Default.aspx").text
    assert "Brass Desk Lamp" in page and "Wool Scarf" in page and "Travel Mug" in page
    assert "Chess Set" not in page


def test_categories_come_in_pages_of_fourteen():
    first = requests.post(SITE + "Default.aspx/GenerateCategories", json={"startIndex": 0}).json()["d"]
    last = requests.post(SITE + "Default.aspx/GenerateCategories", json={"startIndex": 28}).json()["d"]
    assert len(first) == 14 and first[0]["CategoryName"] == "Antiques"
    assert [c["CategoryName"] for c in last] == ["Stamps", "Tickets", "Toys & Hobbies", "Travel", "Video Games"]


def test_category_link_opens_category_page():
    session = requests.Session()
    page = session.get(SITE + "Default.aspx")
    target = re.search(r"__doPostBack\(&#39;([^&]+)&#39;,&#39;&#39;\)\">Art<", page.text).group(1)
    assert postback(session, page, __EVENTTARGET=target).headers["Location"].endswith("CategoryView.aspx?Category=550")
