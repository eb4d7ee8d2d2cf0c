DROP PROCEDURE IF EXISTS `sp_ACT_GetAttendeeQuickSearch`;
CREATE PROCEDURE `sp_ACT_GetAttendeeQuickSearch`(IN `pvFirstName` VARCHAR(4000), IN `pvLastName` VARCHAR(4000), IN `pvCompanyName` VARCHAR(4000), IN `pvCityId` VARCHAR(4000), IN `pvStateId` VARCHAR(4000), IN `pvPostalCode` VARCHAR(4000), IN `pvCountyId` VARCHAR(4000))
BEGIN
  SELECT `id`, `parent_member_id`, `fullname`, `display_id`, `statusname`, `age`, `email`, `display_name`, `source`
    FROM `act_attendee_quick_search`;
END;
