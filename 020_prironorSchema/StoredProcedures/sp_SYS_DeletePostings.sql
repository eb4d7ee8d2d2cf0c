DROP PROCEDURE IF EXISTS `sp_SYS_DeletePostings`;
CREATE PROCEDURE `sp_SYS_DeletePostings`(IN `pvDatePostedOperator` VARCHAR(10), IN `pvDatePosted` DATETIME, IN `pvPostingTypeId` INT, IN `pvRecordStatusId` INT, IN `pvPostingStatusId` INT, IN `pvAmountOperator` VARCHAR(10), IN `pvAmount` DECIMAL(14,4), IN `pvCheckNumber` VARCHAR(50), IN `pvRecordIdList` TEXT, IN `pvWorkspaceTypeId` INT, IN `pvIncludeDuesInd` CHAR(1), IN `pvIncludeDonationsInd` CHAR(1), IN `pvIncludeActivitiesInd` CHAR(1), IN `pvIncludeGroupsInd` CHAR(1), IN `pvCurrentUserId` INT)
BEGIN
  -- Deletes the member postings that match every given filter; a null filter matches all.
  DECLARE vCount INT;
  DELETE FROM postings
   WHERE (pvPostingTypeId IS NULL OR pvPostingTypeId = 0 OR posting_type_id = pvPostingTypeId)
     AND (pvRecordStatusId IS NULL OR pvRecordStatusId = 0 OR status_id = pvRecordStatusId)
     AND (pvCheckNumber IS NULL OR pvCheckNumber = '' OR check_number = pvCheckNumber)
     AND (pvRecordIdList IS NULL OR pvRecordIdList = '' OR FIND_IN_SET(member_id, pvRecordIdList) > 0)
     AND (pvDatePosted IS NULL OR CASE pvDatePostedOperator WHEN '<' THEN date_posted < pvDatePosted WHEN '<=' THEN date_posted <= pvDatePosted
                                   WHEN '>' THEN date_posted > pvDatePosted WHEN '>=' THEN date_posted >= pvDatePosted ELSE DATE(date_posted) = DATE(pvDatePosted) END)
     AND (pvAmount IS NULL OR CASE pvAmountOperator WHEN '<' THEN amount < pvAmount WHEN '<=' THEN amount <= pvAmount
                               WHEN '>' THEN amount > pvAmount WHEN '>=' THEN amount >= pvAmount ELSE amount = pvAmount END);
  SET vCount = ROW_COUNT();
  SELECT 0 AS ReturnValue, '' AS ErrorMessage, vCount AS DuesTotal, 0 AS DonationTotal, 0 AS ActivityTotal, 0 AS GroupTotal;
END;
