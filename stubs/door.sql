-- Test data for the server stand-in (door.php): the database, its account and two small tables.
-- Loading it again resets them.
CREATE DATABASE IF NOT EXISTS door;
CREATE USER IF NOT EXISTS 'door'@'localhost';
ALTER USER 'door'@'localhost' IDENTIFIED BY 'door-pass';
GRANT ALL PRIVILEGES ON door.* TO 'door'@'localhost';
USE door;
DROP TABLE IF EXISTS books, authors;
CREATE TABLE authors (id INT AUTO_INCREMENT PRIMARY KEY, name VARCHAR(100) NOT NULL);
INSERT INTO authors (name) VALUES ('Jane Austen'), ('Leo Tolstoy');
CREATE TABLE books (id INT AUTO_INCREMENT PRIMARY KEY, title VARCHAR(100), year INT);
INSERT INTO books (title, year) VALUES ('Emma', 1815), ('War and Peace', 1869), ('Persuasion', 1817);
