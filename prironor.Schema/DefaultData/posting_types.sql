-- Starting posting types.
INSERT INTO `posting_type` (`post_type`, `debit_credit_ind`, `avail_id`, `gen_receipt_ind`, `default_ind`, `active_ind`, `updated_date`) VALUES
  ('Dues', 'C', 1, 'Y', 'Y', 'Y', NOW()),
  ('Donation', 'C', 2, 'Y', 'N', 'Y', NOW()),
  ('Activity Fee', 'D', 3, 'N', 'N', 'Y', NOW()),
  ('Group Dues', 'C', 4, 'Y', 'N', 'Y', NOW());
-- How a posting is paid.
INSERT INTO `lst_payment_method_type` (`method_name`, `method_abbr`, `default_ind`) VALUES
  ('Cash', 'CA', 'Y'),
  ('Check', 'CK', 'N'),
  ('Credit Card', 'CC', 'N'),
  ('Bank Transfer', 'BT', 'N');
