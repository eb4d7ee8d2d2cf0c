-- The words TranslationKeyword names, in each LanguageEnum language (the MiscLanguage preference);
-- all shipped, so a reload replaces them.
DELETE FROM `sys_translations`;
INSERT INTO `sys_translations` (`keyword_id`, `keyword_name`, `language_id`, `language_name`, `capitalized`, `lowercase`) VALUES
  (1, 'Check', 1, 'US English', 'Check', 'check'), (1, 'Check', 2, 'UK English', 'Cheque', 'cheque'),
  (2, 'State', 1, 'US English', 'State', 'state'), (2, 'State', 2, 'UK English', 'County', 'county'),
  (3, 'ZipCode', 1, 'US English', 'Zip Code', 'zip code'), (3, 'ZipCode', 2, 'UK English', 'Postcode', 'postcode');
