-- Schema of the EA database (MariaDB, started with --lower-case-table-names=1): every table and
-- column that the pages' SQL names. Bit flags are BOOLEAN, ids int auto_increment.
CREATE DATABASE EA CHARACTER SET utf8mb4 COLLATE utf8mb4_unicode_ci;
CREATE USER 'ea'@'127.0.0.1' IDENTIFIED BY 'ea';
GRANT ALL ON EA.* TO 'ea'@'127.0.0.1';
USE EA;

CREATE TABLE ea_groups (
  id INT AUTO_INCREMENT PRIMARY KEY,
  group_name VARCHAR(255),
  icon VARCHAR(100),
  group_order INT
);

CREATE TABLE ea_categories (
  id INT AUTO_INCREMENT PRIMARY KEY,
  title VARCHAR(255),
  title_en VARCHAR(255),
  short_title VARCHAR(50),
  menu INT,
  parent INT NOT NULL DEFAULT 0,
  list_order INT,
  icon VARCHAR(100),
  bg_color VARCHAR(50),
  corner INT NOT NULL DEFAULT 0,
  last_update DATETIME NULL
);

CREATE TABLE ea_categories_relations (
  id INT AUTO_INCREMENT PRIMARY KEY,
  category1 INT,
  category2 INT,
  category1_title VARCHAR(255),
  category2_title VARCHAR(255),
  relation VARCHAR(255)
);

CREATE TABLE ea_category_inputs (
  id INT AUTO_INCREMENT PRIMARY KEY,
  category_id INT,
  input_title VARCHAR(255),
  input_type VARCHAR(50),
  input_default TEXT,
  input_order INT
);

CREATE TABLE ea_target_status (
  id INT PRIMARY KEY,
  status VARCHAR(100)
);

CREATE TABLE ea_components (
  id INT AUTO_INCREMENT PRIMARY KEY,
  code VARCHAR(100),
  name VARCHAR(255),
  description TEXT,
  category_id INT,
  status BOOLEAN NOT NULL DEFAULT 1,
  target INT NOT NULL DEFAULT 1,
  parent INT NOT NULL DEFAULT 0,
  last_update DATETIME NULL
);

CREATE TABLE ea_components_specs (
  id INT AUTO_INCREMENT PRIMARY KEY,
  component_id INT,
  input_id INT,
  input_value TEXT,
  input_value_target TEXT,
  userid VARCHAR(255)
);

CREATE TABLE ea_components_relations (
  id INT AUTO_INCREMENT PRIMARY KEY,
  component1 INT,
  component2 INT,
  description TEXT,
  status BOOLEAN NOT NULL DEFAULT 1,
  target INT NOT NULL DEFAULT 1,
  categories_relation_id INT,
  component_1 INT,
  component_2 INT,
  relation_type VARCHAR(255),
  r_id1 INT,
  r_id2 INT,
  color VARCHAR(50),
  value VARCHAR(255)
);

CREATE TABLE ea_logs (
  id INT AUTO_INCREMENT PRIMARY KEY,
  action TEXT,
  userid VARCHAR(255),
  component_id INT
);

CREATE TABLE ea_diagrams (
  id INT AUTO_INCREMENT PRIMARY KEY,
  title VARCHAR(255),
  category_id INT,
  baseline BOOLEAN NOT NULL DEFAULT 0,
  target BOOLEAN NOT NULL DEFAULT 0,
  target_updated BOOLEAN NOT NULL DEFAULT 0
);

CREATE TABLE ea_diagrams_components (
  id INT AUTO_INCREMENT PRIMARY KEY,
  diagram_id INT,
  component_id INT,
  baseline BOOLEAN NOT NULL DEFAULT 0,
  target BOOLEAN NOT NULL DEFAULT 0,
  target_updated BOOLEAN NOT NULL DEFAULT 0
);

CREATE TABLE ea_diagrams_relations_baseline (
  diagram_component_id INT,
  components_relation_id INT,
  PRIMARY KEY (diagram_component_id, components_relation_id)
);

CREATE TABLE ea_diagrams_relations_target (
  diagram_component_id INT,
  components_relation_id INT,
  PRIMARY KEY (diagram_component_id, components_relation_id)
);

CREATE TABLE ea_diagrams_custom (
  id INT AUTO_INCREMENT PRIMARY KEY,
  title VARCHAR(255),
  group_id INT,
  diagram_data LONGTEXT
);
