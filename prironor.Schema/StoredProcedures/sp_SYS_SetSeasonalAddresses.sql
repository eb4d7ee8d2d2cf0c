DROP PROCEDURE IF EXISTS `sp_SYS_SetSeasonalAddresses`;
CREATE PROCEDURE `sp_SYS_SetSeasonalAddresses`(IN `pvToday` DATETIME, IN `pvAddressId` INT)
BEGIN
  -- Seasonal addresses: where a date range of one of a record's addresses (sys_address_date_range,
  -- days numbered as lst_day_of_year_list numbers them, in a leap year) holds the day, that address
  -- is the record's current address and its other addresses are not. For every record, or only
  -- the record the given address belongs to; a record none of whose ranges holds the day keeps its
  -- current address.
  DECLARE vDay INT DEFAULT DAYOFYEAR(MAKEDATE(2000, 1) + INTERVAL MONTH(IFNULL(`pvToday`, NOW())) - 1 MONTH
                                     + INTERVAL DAYOFMONTH(IFNULL(`pvToday`, NOW())) - 1 DAY);
  DROP TEMPORARY TABLE IF EXISTS `tmp_seasonal_address`;
  CREATE TEMPORARY TABLE `tmp_seasonal_address` (`id` INT PRIMARY KEY, `record_id` INT, `workspace_type_id` INT);
  INSERT IGNORE INTO `tmp_seasonal_address` (`id`, `record_id`, `workspace_type_id`)
  SELECT a.`id`, a.`record_id`, a.`workspace_type_id`
    FROM `sys_address` a
    JOIN `sys_address_date_range` r ON r.`address_id` = a.`id` AND r.`workspace_type_id` = a.`workspace_type_id`
   WHERE vDay BETWEEN r.`from_day_of_year` AND r.`to_day_of_year`
     AND (`pvAddressId` IS NULL OR (a.`record_id`, a.`workspace_type_id`) =
            (SELECT o.`record_id`, o.`workspace_type_id` FROM `sys_address` o WHERE o.`id` = `pvAddressId`));
  UPDATE `sys_address` a
    JOIN (SELECT DISTINCT `record_id`, `workspace_type_id` FROM `tmp_seasonal_address`) x
      ON x.`record_id` = a.`record_id` AND x.`workspace_type_id` = a.`workspace_type_id`
     SET a.`current_ind` = 'N';
  UPDATE `sys_address` a JOIN `tmp_seasonal_address` t ON t.`id` = a.`id` SET a.`current_ind` = 'Y';
  DROP TEMPORARY TABLE `tmp_seasonal_address`;
END;
