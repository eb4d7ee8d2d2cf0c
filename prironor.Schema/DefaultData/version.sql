-- The program version row (id 1, VersionTypeEnum.Operational) that Program Info shows beside the
-- database version row (id 2), which the Create Database job writes.
INSERT INTO `sys_version` (`id`, `version_subtype`, `major`, `minor`, `patch`, `build`) VALUES
  (1, '', 1, 0, 0, 0);
