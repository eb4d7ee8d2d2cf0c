DROP FUNCTION IF EXISTS `fn_GetMemberName`;
CREATE FUNCTION `fn_GetMemberName`(pMemberId INT, pNameFormat INT) RETURNS VARCHAR(255) READS SQL DATA
BEGIN
  -- Format 1: "Last, First M."; any other format: "First M. Last". A record without a person's
  -- name gives its company name.
  DECLARE vFirst, vMiddle, vLast, vCompany VARCHAR(255);
  SELECT TRIM(IFNULL(`fname`, '')), TRIM(IFNULL(`mi`, '')), TRIM(IFNULL(`lname`, '')), TRIM(IFNULL(`company_name`, ''))
    INTO vFirst, vMiddle, vLast, vCompany
    FROM `members` WHERE `id` = pMemberId;
  IF CONCAT(vFirst, vLast) = '' THEN
    RETURN vCompany;
  END IF;
  IF pNameFormat = 1 THEN
    RETURN TRIM(CONCAT(vLast, IF(vLast <> '' AND vFirst <> '', ', ', ''), vFirst, IF(vMiddle <> '', CONCAT(' ', vMiddle), '')));
  END IF;
  RETURN TRIM(CONCAT(vFirst, IF(vMiddle <> '', CONCAT(' ', vMiddle), ''), ' ', vLast));
END;
