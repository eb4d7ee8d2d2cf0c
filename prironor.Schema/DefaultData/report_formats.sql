-- Label, business-card and post-card stock (label_type_id 10 labels, 11 business cards, 12 post
-- cards); sizes in format_units.
INSERT INTO `rpt_report_format` (`format_name`, `label_type_id`, `format_units`, `paper_kind`, `landscape_ind`, `paper_width`, `paper_height`, `margin_top`, `margin_side`, `gap_horizontal`, `gap_vertical`, `detail_width`, `detail_height`, `column_count`, `row_count`, `max_label_lines`, `active_ind`, `default_ind`, `additional_description`) VALUES
  ('Address labels 1 x 2-5/8 in', 10, 'in', 'LTR', 'N', 8.5, 11, 0.5, 0.1875, 0.125, 0, 2.625, 1, 3, 10, 5, 'Y', 'Y', 'Avery 5160'),
  ('Address labels 1 x 4 in', 10, 'in', 'LTR', 'N', 8.5, 11, 0.5, 0.15625, 0.1875, 0, 4, 1, 2, 10, 5, 'Y', 'N', 'Avery 5161'),
  ('Address labels 1-1/3 x 4 in', 10, 'in', 'LTR', 'N', 8.5, 11, 0.8333, 0.15625, 0.1875, 0, 4, 1.3333, 2, 7, 6, 'Y', 'N', 'Avery 5162'),
  ('Shipping labels 2 x 4 in', 10, 'in', 'LTR', 'N', 8.5, 11, 0.5, 0.15625, 0.1875, 0, 4, 2, 2, 5, 8, 'Y', 'N', 'Avery 5163'),
  ('Address labels 38.1 x 63.5 mm', 10, 'mm', 'A4', 'N', 210, 297, 15.15, 7.25, 2.5, 0, 63.5, 38.1, 3, 7, 6, 'Y', 'N', 'Avery L7160'),
  ('Business cards 2 x 3-1/2 in', 11, 'in', 'LTR', 'N', 8.5, 11, 0.5, 0.75, 0, 0, 3.5, 2, 2, 5, 8, 'Y', 'Y', 'Avery 5371'),
  ('Post cards 4 x 6 in', 12, 'in', 'LTR', 'N', 8.5, 11, 1.5, 1.25, 0, 0, 6, 4, 1, 2, 10, 'Y', 'Y', 'Avery 5389');
