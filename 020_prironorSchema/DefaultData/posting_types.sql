-- Starting posting types.
INSERT INTO `posting_type` (`post_type`, `debit_credit_ind`, `avail_id`, `gen_receipt_ind`, `default_ind`, `active_ind`, `updated_date`) VALUES
  ('Dues', 'C', 1, 1, 1, 1, NOW()),
  ('Donation', 'C', 1, 1, 0, 1, NOW()),
  ('Activity Fee', 'D', 2, 0, 0, 1, NOW());
