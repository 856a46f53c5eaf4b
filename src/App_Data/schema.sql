-- Tables of the hospital database that the site reads (SQL Server; SQLite takes it as written).
create table hospital (hid int primary key, hname varchar(100), currency varchar(20));
create table departments (hid int, deptname varchar(50));
create table doctor (did int primary key, hid int, dname varchar(100), deptname varchar(50), ddegree varchar(100), exp int, Designation varchar(100));
create table dleave (did int, hid int, avail varchar(10), onleavefrom datetime, onleaveto datetime);
create table bedmaster (bid int primary key, hid int, deptname varchar(50), btype varchar(50), brate int, perbade int, avail varchar(10));
create table doctorfees (odid int primary key, hid int, docname varchar(100), deptname varchar(50), docdegree varchar(100), docexp int, docfees int, availdate varchar(50), avail varchar(10));
create table doctoroutdoor_vtime (odid int, hid int, visingd varchar(20), first_Vtime varchar(20), second_Vtime varchar(20));
