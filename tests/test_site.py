import re
import requests
from conftest import SITE, postback

MANAGER = "ctl00$MainColumn$RadAjaxManager1"


def test_home_lists_first_three_deals():
    page = requests.get(SITE + "Default.aspx").text
    assert "Brass Desk Lamp" in page and "Wool Scarf" in page and "Travel Mug" in page
    assert "Chess Set" not in page
