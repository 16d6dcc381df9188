CREATE DATABASE IF NOT EXISTS galeria CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'galeria'@'%' IDENTIFIED BY 'galeria';
GRANT ALL ON galeria.* TO 'galeria'@'%';
USE galeria;

CREATE TABLE IF NOT EXISTS videos (
  id_url      VARCHAR(100) NOT NULL,
  url         VARCHAR(2000) NOT NULL,
  title       VARCHAR(2000) NOT NULL,
  descripcion TEXT NOT NULL,
  url_Img     VARCHAR(2000) NOT NULL,
  id          INT AUTO_INCREMENT PRIMARY KEY
);

DELIMITER //
CREATE OR REPLACE PROCEDURE SelectVideos()
BEGIN
  SELECT id_url, title, descripcion, url_Img FROM videos ORDER BY id DESC;
END //

CREATE OR REPLACE PROCEDURE InsertVideos(IN _id_url VARCHAR(100), IN _url VARCHAR(2000), IN _title VARCHAR(2000), IN _descripcion TEXT, IN _url_Img VARCHAR(2000))
BEGIN
  INSERT INTO videos (id_url, url, title, descripcion, url_Img) VALUES (_id_url, _url, _title, _descripcion, _url_Img);
END //
DELIMITER ;
