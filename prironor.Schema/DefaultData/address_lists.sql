-- The pick lists the address form needs on a new database.
INSERT INTO `lst_address_format` (`id`, `format_name`, `line1`, `line2`, `line3`, `line4`, `line5`, `default_ind`) VALUES
  (1, 'Standard', '[ADDRESS]', '[CITY], [STATE] [POSTCODE]', '[COUNTRY]', NULL, NULL, 'Y');
INSERT INTO `lst_address_type` (`address_type`, `default_ind`) VALUES
  ('Home', 'Y'),
  ('Work', 'N'),
  ('Mailing', 'N'),
  ('Seasonal', 'N');
INSERT INTO `lst_phone_type` (`description`, `default_hm_ind`, `default_wk_ind`, `default_oth_ind`) VALUES
  ('Home', 'Y', 'N', 'N'),
  ('Work', 'N', 'Y', 'N'),
  ('Mobile', 'N', 'N', 'Y'),
  ('Fax', 'N', 'N', 'N');
INSERT INTO `lst_country` (`country_name`, `country_abbr`, `address_format_id`, `default_ind`) VALUES
  ('United States', 'US', 1, 'Y'),
  ('Canada', 'CA', 1, 'N'),
  ('Mexico', 'MX', 1, 'N'),
  ('United Kingdom', 'GB', 1, 'N'),
  ('Ireland', 'IE', 1, 'N'),
  ('Australia', 'AU', 1, 'N'),
  ('New Zealand', 'NZ', 1, 'N'),
  ('Germany', 'DE', 1, 'N'),
  ('France', 'FR', 1, 'N');
INSERT INTO `lst_state` (`state_name`, `state_abbr`, `default_ind`) VALUES
  ('Alabama', 'AL', 'N'), ('Alaska', 'AK', 'N'), ('Arizona', 'AZ', 'N'), ('Arkansas', 'AR', 'N'), ('California', 'CA', 'N'),
  ('Colorado', 'CO', 'N'), ('Connecticut', 'CT', 'N'), ('Delaware', 'DE', 'N'), ('District of Columbia', 'DC', 'N'), ('Florida', 'FL', 'N'),
  ('Georgia', 'GA', 'N'), ('Hawaii', 'HI', 'N'), ('Idaho', 'ID', 'N'), ('Illinois', 'IL', 'N'), ('Indiana', 'IN', 'N'),
  ('Iowa', 'IA', 'N'), ('Kansas', 'KS', 'N'), ('Kentucky', 'KY', 'N'), ('Louisiana', 'LA', 'N'), ('Maine', 'ME', 'N'),
  ('Maryland', 'MD', 'N'), ('Massachusetts', 'MA', 'N'), ('Michigan', 'MI', 'N'), ('Minnesota', 'MN', 'N'), ('Mississippi', 'MS', 'N'),
  ('Missouri', 'MO', 'N'), ('Montana', 'MT', 'N'), ('Nebraska', 'NE', 'N'), ('Nevada', 'NV', 'N'), ('New Hampshire', 'NH', 'N'),
  ('New Jersey', 'NJ', 'N'), ('New Mexico', 'NM', 'N'), ('New York', 'NY', 'N'), ('North Carolina', 'NC', 'N'), ('North Dakota', 'ND', 'N'),
  ('Ohio', 'OH', 'N'), ('Oklahoma', 'OK', 'N'), ('Oregon', 'OR', 'N'), ('Pennsylvania', 'PA', 'N'), ('Rhode Island', 'RI', 'N'),
  ('South Carolina', 'SC', 'N'), ('South Dakota', 'SD', 'N'), ('Tennessee', 'TN', 'N'), ('Texas', 'TX', 'N'), ('Utah', 'UT', 'N'),
  ('Vermont', 'VT', 'N'), ('Virginia', 'VA', 'N'), ('Washington', 'WA', 'N'), ('West Virginia', 'WV', 'N'), ('Wisconsin', 'WI', 'N'),
  ('Wyoming', 'WY', 'N');
