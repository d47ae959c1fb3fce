import re
import requests
from conftest import SITE, postback

MANAGER = "ctl00$MainColumn$RadAjaxManager1"


def items_of(page):
    return re.findall(r">\s*([^<>]+?) [\d.]+ <a href", page.text)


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


def test_search_leads_to_results():
    for url in ("Default.aspx", "CategoryView.aspx?Category=550"):
        session = requests.Session()
        page = session.get(SITE + url)
        response = postback(session, page, **{"ctl00$MainColumn$SearchBox": "lamp", "ctl00$MainColumn$SearchButton": "Search"})
        assert response.headers["Location"].endswith("ProductView.aspx?Search=lamp")


def test_category_page_lists_its_items_fresh_on_each_get():
    session = requests.Session()
    assert items_of(session.get(SITE + "CategoryView.aspx?Category=20081")) == ["Victorian Oil Lamp", "Carved Oak Chest"]
    assert items_of(session.get(SITE + "CategoryView.aspx?Category=550")) == ["Harbour Watercolour", "Art Deco LAMP Print"]


def test_grid_and_list_buttons_keep_the_category():
    session = requests.Session()
    grid = postback(session, session.get(SITE + "CategoryView.aspx?Category=20081"), **{"ctl00$MainColumn$GridButton": "Grid"})
    assert "<table" in grid.text and items_of(grid) == ["Victorian Oil Lamp", "Carved Oak Chest"]
    listed = postback(session, grid, **{"ctl00$MainColumn$ListViewButton": "List"})
    assert "<table" not in listed.text and items_of(listed) == ["Victorian Oil Lamp", "Carved Oak Chest"]


def test_quick_category_menu_keeps_the_view_in_use():
    session = requests.Session()
    page = session.get(SITE + "CategoryView.aspx?Category=20081")
    grid = postback(session, page, **{"ctl00$MainColumn$GridButton": "Grid"})
    other = postback(session, grid, __EVENTTARGET=MANAGER, __EVENTARGUMENT="Category,550")
    assert "<table" in other.text and items_of(other) == ["Harbour Watercolour", "Art Deco LAMP Print"]


def test_buy_adds_to_this_users_totals_shown_on_every_page():
    session = requests.Session()
    page = session.get(SITE + "CategoryView.aspx?Category=550")
    page = postback(session, page, __EVENTTARGET=MANAGER, __EVENTARGUMENT="Buy,60")
    page = postback(session, page, __EVENTTARGET=MANAGER, __EVENTARGUMENT="Buy,15.75")
    for shown, totals in ((page, ("2", "75.75")), (session.get(SITE + "Default.aspx"), ("2", "75.75")), (requests.get(SITE + "Default.aspx"), ("0", "0"))):
        assert re.search(r'ItemsTotalLabel">(.*?)<.*PriceTotalLabel">(.*?)<', shown.text, re.S).groups() == totals


def test_search_lists_matching_items_only():
    page = requests.get(SITE + "ProductView.aspx?Search=LaMp").text
    assert re.findall(r"<p>(.*?) [\d.]+</p>", page) == ["Victorian Oil Lamp", "Art Deco LAMP Print"]
    assert "<p>" not in requests.get(SITE + "ProductView.aspx?Search=nothing").text
