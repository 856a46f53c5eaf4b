"""What the site does, driven over HTTP as a browser does, on the site as start.sh runs it."""
import os
import signal
import sqlite3
import subprocess
import time
import urllib.error

import pytest

from browser import Browser

ROOT = os.path.dirname(os.path.dirname(os.path.abspath(__file__)))


@pytest.fixture(scope='module', autouse=True)
def site(tmp_path_factory):
    db = str(tmp_path_factory.mktemp('db') / 'hospital.db')
    proc = subprocess.Popen(['bash', os.path.join(ROOT, 'start.sh')], env=dict(os.environ, DB=db), start_new_session=True)
    try:
        for _ in range(120):
            try:
                Browser().open('home.aspx')
                break
            except OSError:
                time.sleep(1)
        # a department of City Hospital with 21 of each, for the pagers
        with sqlite3.connect(db) as con:
            for n in range(1, 22):
                con.execute("insert into doctor values (?, 1, ?, 'Paging', 'MBBS', 1, 'Resident')", (100 + n, 'Pager Doc %02d' % n))
                con.execute("insert into dleave values (?, 1, 'Yes', '2027-03-01', '2027-03-02')", (100 + n,))
                con.execute("insert into bedmaster values (?, 1, 'Paging', ?, 100, 50, 'Yes')", (100 + n, 'Pager Bed %02d' % n))
                con.execute("insert into doctorfees values (?, 1, ?, 'Paging', 'MBBS', 1, 100, '', 'Yes')", (100 + n, 'Pager Fee %02d' % n))
        yield
    finally:
        os.killpg(proc.pid, signal.SIGTERM)
        proc.wait()


def choose(hospital):
    browser = Browser()
    browser.open('home.aspx')
    browser.click('Select', row=hospital)
    return browser


def department(hospital, name):
    browser = choose(hospital)
    browser.open('doc_bed_dept.aspx?name=' + name)
    return browser


def assert_pages(browser, grid, prefix):
    """The 21 rows named `prefix` lie on page 1 (20 rows a page) and page 2 of `grid`, none twice."""
    first = browser.page.count(prefix)
    second = browser.click('2', grid=grid).count(prefix)
    assert first >= 19 and second >= 1 and first + second == 21


def test_no_hospital_chosen_redirects_to_home():
    with pytest.raises(urllib.error.HTTPError) as reply:
        Browser(follow=False).open('doc_bed_dept.aspx?name=Cardiology')
    assert reply.value.code == 302 and reply.value.headers['Location'].endswith('/home.aspx')


def test_home_chooses_hospital_and_links_its_departments_to_their_page():
    browser = Browser()
    browser.open('home.aspx')
    page = browser.click('Select', row='Lake Clinic')
    assert "href='doc_bed_dept.aspx?name=Cardiology'" in page and 'Neurology' not in page
    page = browser.open('doc_bed_dept.aspx?name=Cardiology')
    assert 'Cardiology Department</span>' in page
    assert 'Currency Mode : </b></font><font color=Red><b>USD</b>' in page
    assert 'Dr. John Hale' in page and 'Dr. Asha Rao' not in page


def test_indoor_doctors_of_department_and_pager():
    page = department('City Hospital', 'Cardiology').page
    assert '<td>Dr. Asha Rao</td><td>Cardiology</td><td>MBBS, MD</td><td>12</td><td>Senior Consultant</td><td>2026-12-20</td><td>2026-12-27</td>' in page
    assert 'Dr. Vikram Sen' in page and 'Dr. Meera Das' not in page and 'Dr. John Hale' not in page
    assert_pages(department('City Hospital', 'Paging'), 'dg_indoor', 'Pager Doc')


def test_available_beds_of_department_and_pager():
    page = department('City Hospital', 'Cardiology').page
    assert 'ICU' in page and 'Private' not in page and 'Suite' not in page and 'Semi-private' not in page
    assert 'Any Department' not in page
    assert '>Cardiology</td><td align="center" style="font-weight:normal;font-style:normal;font-size:8pt;text-decoration:none;">General Ward<' in page
    assert_pages(department('City Hospital', 'Paging'), 'DataGrid3', 'Pager Bed')


def test_outdoor_doctors_of_department_and_pager():
    page = department('City Hospital', 'Cardiology').page
    assert 'Dr. Kiran Shah' in page and '2026-12-24 to 2026-12-26' in page
    assert 'Dr. Ravi Iyer' not in page and 'Dr. Ann Moss' not in page
    assert_pages(department('City Hospital', 'Paging'), 'dg_outdoor', 'Pager Fee')


def test_view_shows_visiting_days_of_outdoor_doctor():
    browser = department('City Hospital', 'Cardiology')
    page = browser.click('View', row='Dr. Kiran Shah')
    td = '<td style="font-size:8pt;">'
    assert td + 'Monday</td>' + td + '10</td>' + td + '17</td>' in page
    assert td + 'Thursday</td>' + td + '11</td>' + td + 'Not Mentioned</td>' in page
    page = browser.click('View', row='Dr. Nila Bose')
    assert 'No visiting day found' in page and 'Monday' not in page


def test_department_with_nothing_asks_to_contact_hospital():
    page = department('Lake Clinic', 'Neurology').page
    assert 'For Indoor-Doctor List Contact With Hospital.' in page
    assert 'For Bed Avalibility Contact With Hospital.' in page
    assert 'For Outdoor-Doctor List Contact With Hospital.' in page
    assert 'Dr. Meera Das' not in page and 'Dr. Ravi Iyer' not in page


def test_no_department_named_closes_window():
    page = choose('City Hospital').open('doc_bed_dept.aspx')
    assert page.startswith('<script language=javascript>window.close()</script>')
