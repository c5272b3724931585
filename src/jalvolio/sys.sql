-- The schema of sys.bob, the program's database; the build makes sys.bob from it in the output folder.
CREATE TABLE webcode (id INTEGER PRIMARY KEY AUTOINCREMENT, href TEXT, title TEXT, favicon TEXT, [key] TEXT, concern TEXT, neglect TEXT, urlhtml TEXT, news INT DEFAULT 0, upnew BOOLEAN DEFAULT FALSE, isflash BOOLEAN DEFAULT FALSE, dtime TEXT);
CREATE TABLE urlcode (id INTEGER PRIMARY KEY AUTOINCREMENT, urlid INT, href TEXT, title TEXT, uptime TEXT, islook INT DEFAULT 0);
CREATE TABLE imgcode (id INTEGER PRIMARY KEY AUTOINCREMENT, urlid INT, href TEXT, img TEXT, uptime TEXT, islook INT DEFAULT 0, title TEXT);
CREATE TABLE options (id INT PRIMARY KEY, IsSopen BOOLEAN DEFAULT FALSE);
INSERT INTO options (id, IsSopen) VALUES (1, TRUE);
