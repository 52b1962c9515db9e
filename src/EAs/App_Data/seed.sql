-- Reference data that no page creates: the menu groups, the target states, a few categories
-- and the relations between them.
USE EA;

INSERT INTO ea_groups (id, group_name, icon, group_order) VALUES
  (1, 'معمارية الأعمال', 'la-briefcase', 2),
  (2, 'معمارية التطبيقات', 'la-th-large', 3),
  (3, 'معمارية البيانات', 'la-database', 4),
  (4, 'معمارية التقنية', 'la-server', 5),
  (5, 'الاستراتيجية', 'la-bullseye', 1),
  (6, 'المبادرات والمشاريع', 'la-tasks', 6);

INSERT INTO ea_target_status (id, status) VALUES
  (1, 'بدون تغيير'),
  (2, 'جديد'),
  (6, 'إلغاء');

INSERT INTO ea_categories (id, title, title_en, short_title, menu, parent, list_order, icon, bg_color, corner) VALUES
  (1, 'الأهداف الاستراتيجية', 'Strategic goals', 'هدف', 5, 0, 1, 'la-bullseye', '#1b5e20', 4),
  (2, 'الخدمات', 'Services', 'خدمة', 1, 0, 1, 'la-concierge-bell', '#0d47a1', 10),
  (3, 'الإجراءات', 'Processes', 'إجراء', 1, 0, 2, 'la-project-diagram', '#4a148c', 10),
  (4, 'التطبيقات', 'Applications', 'تطبيق', 2, 0, 1, 'la-th-large', '#e65100', 4),
  (5, 'كيانات البيانات', 'Data entities', 'بيانات', 3, 0, 1, 'la-database', '#006064', 0),
  (6, 'الخوادم', 'Servers', 'خادم', 4, 0, 1, 'la-server', '#37474f', 0),
  (7, 'المبادرات', 'Initiatives', 'مبادرة', 6, 0, 1, 'la-tasks', '#880e4f', 20);

INSERT INTO ea_categories_relations (id, category1, category2, category1_title, category2_title, relation) VALUES
  (1, 2, 4, 'الخدمات', 'التطبيقات', 'تدعمها'),
  (2, 4, 5, 'التطبيقات', 'كيانات البيانات', 'يستخدم'),
  (3, 4, 6, 'التطبيقات', 'الخوادم', 'يعمل على'),
  (4, 3, 2, 'الإجراءات', 'الخدمات', 'تقدم');
