DROP PROCEDURE IF EXISTS `sp_MEM_PreviewPersons`;
CREATE PROCEDURE `sp_MEM_PreviewPersons`(IN `pvMember_ID` VARCHAR(4000))
BEGIN
  SELECT `cname`, `age`
    FROM `mem_persons`;
END;
