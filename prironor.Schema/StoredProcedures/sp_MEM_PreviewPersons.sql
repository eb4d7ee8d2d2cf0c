DROP PROCEDURE IF EXISTS `sp_MEM_PreviewPersons`;
CREATE PROCEDURE `sp_MEM_PreviewPersons`(IN `pvMember_ID` VARCHAR(4000))
BEGIN
  -- The member's friends and family (persons) with their age from the date of birth.
  SELECT TRIM(CONCAT_WS(' ', NULLIF(`fname`, ''), NULLIF(`mi`, ''), NULLIF(`lname`, ''), NULLIF(`name_suffix`, ''))) AS `cname`,
         IFNULL(TIMESTAMPDIFF(YEAR, `dob`, CURDATE()), 0) AS `age`
    FROM `persons`
   WHERE `member_id` = `pvMember_ID`
   ORDER BY `lname`, `fname`;
END;
