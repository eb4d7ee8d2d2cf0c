DROP PROCEDURE IF EXISTS `sp_SYS_DeletePostings`;
CREATE PROCEDURE `sp_SYS_DeletePostings`(IN `pvDatePostedOperator` VARCHAR(10), IN `pvDatePosted` DATETIME, IN `pvPostingTypeId` INT, IN `pvRecordStatusId` INT, IN `pvPostingStatusId` INT, IN `pvAmountOperator` VARCHAR(10), IN `pvAmount` DECIMAL(14,4), IN `pvCheckNumber` VARCHAR(50), IN `pvRecordIdList` TEXT, IN `pvWorkspaceTypeId` INT, IN `pvIncludeDuesInd` CHAR(1), IN `pvIncludeDonationsInd` CHAR(1), IN `pvIncludeActivitiesInd` CHAR(1), IN `pvIncludeGroupsInd` CHAR(1), IN `pvCurrentUserId` INT)
BEGIN
  -- Deletes the postings of the workspace's records (members 1, groups 2, activities 3; the listed
  -- record ids, or every record) that match every given filter, of the kinds included: dues,
  -- donations, activities and group dues are posting_type.avail_id 1-4. A null or 0 filter
  -- matches all; the record status is the member's status, the posting status the posting's.
  -- Returns how many of each kind went.
  DECLARE vDues, vDonations, vActivities, vGroups INT DEFAULT 0;
  DROP TEMPORARY TABLE IF EXISTS `tmp_delete_postings`;
  CREATE TEMPORARY TABLE `tmp_delete_postings` (`id` INT PRIMARY KEY, `avail_id` INT);
  INSERT INTO `tmp_delete_postings` (`id`, `avail_id`)
  SELECT p.`id`, t.`avail_id`
    FROM `postings` p
    JOIN `posting_type` t ON t.`id` = p.`posting_type_id`
    LEFT JOIN `members` m ON m.`id` = p.`member_id`
   WHERE ((t.`avail_id` = 1 AND `pvIncludeDuesInd` IN ('Y', '1')) OR (t.`avail_id` = 2 AND `pvIncludeDonationsInd` IN ('Y', '1'))
          OR (t.`avail_id` = 3 AND `pvIncludeActivitiesInd` IN ('Y', '1')) OR (t.`avail_id` = 4 AND `pvIncludeGroupsInd` IN ('Y', '1')))
     AND CASE `pvWorkspaceTypeId`
           WHEN 2 THEN p.`group_id` IS NOT NULL AND (IFNULL(`pvRecordIdList`, '') = '' OR FIND_IN_SET(p.`group_id`, `pvRecordIdList`) > 0)
           WHEN 3 THEN p.`act_id` IS NOT NULL AND (IFNULL(`pvRecordIdList`, '') = '' OR FIND_IN_SET(p.`act_id`, `pvRecordIdList`) > 0)
           ELSE p.`member_id` IS NOT NULL AND (IFNULL(`pvRecordIdList`, '') = '' OR FIND_IN_SET(p.`member_id`, `pvRecordIdList`) > 0)
         END
     AND (IFNULL(`pvPostingTypeId`, 0) = 0 OR p.`posting_type_id` = `pvPostingTypeId`)
     AND (IFNULL(`pvRecordStatusId`, 0) = 0 OR m.`status_id` = `pvRecordStatusId`)
     AND (IFNULL(`pvPostingStatusId`, 0) = 0 OR p.`status_id` = `pvPostingStatusId`)
     AND (IFNULL(`pvCheckNumber`, '') = '' OR p.`check_number` = `pvCheckNumber`)
     AND (`pvDatePosted` IS NULL OR CASE `pvDatePostedOperator`
            WHEN '<' THEN p.`date_posted` < DATE(`pvDatePosted`) WHEN '<=' THEN p.`date_posted` < DATE(`pvDatePosted`) + INTERVAL 1 DAY
            WHEN '>' THEN p.`date_posted` >= DATE(`pvDatePosted`) + INTERVAL 1 DAY WHEN '>=' THEN p.`date_posted` >= DATE(`pvDatePosted`)
            WHEN '<>' THEN DATE(p.`date_posted`) <> DATE(`pvDatePosted`) ELSE DATE(p.`date_posted`) = DATE(`pvDatePosted`) END)
     AND (`pvAmount` IS NULL OR CASE `pvAmountOperator`
            WHEN '<' THEN p.`amount` < `pvAmount` WHEN '<=' THEN p.`amount` <= `pvAmount` WHEN '>' THEN p.`amount` > `pvAmount`
            WHEN '>=' THEN p.`amount` >= `pvAmount` WHEN '<>' THEN p.`amount` <> `pvAmount` ELSE p.`amount` = `pvAmount` END);
  DELETE p FROM `postings` p JOIN `tmp_delete_postings` d ON d.`id` = p.`id`;
  SELECT SUM(`avail_id` = 1), SUM(`avail_id` = 2), SUM(`avail_id` = 3), SUM(`avail_id` = 4)
    INTO vDues, vDonations, vActivities, vGroups
    FROM `tmp_delete_postings`;
  DROP TEMPORARY TABLE `tmp_delete_postings`;
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, IFNULL(vDues, 0) AS DuesTotal, IFNULL(vDonations, 0) AS DonationTotal,
         IFNULL(vActivities, 0) AS ActivityTotal, IFNULL(vGroups, 0) AS GroupTotal;
END;
