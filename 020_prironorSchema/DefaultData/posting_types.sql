-- Starting posting types.
INSERT INTO `posting_type` (`post_type`, `debit_credit_ind`, `avail_id`, `gen_receipt_ind`, `default_ind`, `active_ind`, `updated_date`) VALUES
  ('Dues', 'C', 1, 'Y', 'Y', 'Y', NOW()),
  ('Donation', 'C', 1, 'Y', 'N', 'Y', NOW()),
  ('Activity Fee', 'D', 2, 'N', 'N', 'Y', NOW());
