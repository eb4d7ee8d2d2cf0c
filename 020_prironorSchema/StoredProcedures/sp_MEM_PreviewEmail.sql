DROP PROCEDURE IF EXISTS `sp_MEM_PreviewEmail`;
CREATE PROCEDURE `sp_MEM_PreviewEmail`(IN `pvMember_ID` VARCHAR(4000), IN `pvHigh_Priority` VARCHAR(4000))
BEGIN
  SELECT `sent_date`, `subject`
    FROM `mem_email`;
END;
