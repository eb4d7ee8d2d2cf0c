DROP PROCEDURE IF EXISTS `sp_MEM_PreviewPostings`;
CREATE PROCEDURE `sp_MEM_PreviewPostings`(IN `pvMember_ID` VARCHAR(4000), IN `pvAvail_Id_List` VARCHAR(4000))
BEGIN
  -- The member's postings of the posting types available in the list (e.g. "1,2"), newest first.
  SELECT p.`date_recognized`, p.`amount`, t.`post_type`
    FROM `postings` p
    JOIN `posting_type` t ON t.`id` = p.`posting_type_id`
   WHERE p.`member_id` = `pvMember_ID`
     AND (IFNULL(`pvAvail_Id_List`, '') = '' OR FIND_IN_SET(t.`avail_id`, REPLACE(`pvAvail_Id_List`, ' ', '')) > 0)
   ORDER BY p.`date_recognized` DESC, p.`id` DESC;
END;
