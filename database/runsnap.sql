-- RunSnap schema for MariaDB: the tables and procedures that JobController reads and calls.
-- Procedure parameters carry the names the code binds by; inside them, table columns are
-- qualified so that they are not taken for the parameters of the same name.

CREATE TABLE job (
  job_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  job_name VARCHAR(255) NOT NULL,
  enabled CHAR(1) NOT NULL DEFAULT 'Y',
  description VARCHAR(1000) NULL,
  date_created DATE NOT NULL,
  created_by VARCHAR(255) NULL
);

CREATE TABLE job_step (
  job_id INT NOT NULL,
  step_id INT NOT NULL,
  step_name VARCHAR(255) NULL,
  executable VARCHAR(1000) NULL,
  parameters VARCHAR(4000) NULL,
  run_in_directory VARCHAR(1000) NULL,
  escape_backslashes_in_command CHAR(1) NOT NULL DEFAULT 'N',
  PRIMARY KEY (job_id, step_id)
);

CREATE TABLE host_executable (
  host_name VARCHAR(255) NOT NULL,
  executable VARCHAR(500) NOT NULL,
  substitute_value VARCHAR(1000) NULL,
  PRIMARY KEY (host_name, executable)
);

CREATE TABLE host_directory (
  host_name VARCHAR(255) NOT NULL,
  run_in_directory VARCHAR(500) NOT NULL,
  substitute_value VARCHAR(1000) NULL,
  PRIMARY KEY (host_name, run_in_directory)
);

-- Column order is read by position: schedule_id first, job_id fourth.
CREATE TABLE schedule (
  schedule_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  start_date DATE NOT NULL,
  end_date DATE NOT NULL,
  job_id INT NOT NULL,
  Event_Start TIME NOT NULL,
  Recurring_step VARCHAR(20) NULL,
  Day_of_Week VARCHAR(50) NULL,
  Days_to_Wait VARCHAR(100) NULL,
  Month VARCHAR(50) NULL,
  Weeks_to_Wait VARCHAR(10) NULL,
  Repeat_Every_Hour VARCHAR(10) NULL,
  Event_End TIME NOT NULL,
  Day_of_Month VARCHAR(100) NULL,
  Minutes VARCHAR(10) NULL
);

CREATE TABLE execution_log (
  execution_log_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  host_name VARCHAR(255) NULL,
  job_name VARCHAR(255) NULL,
  step_name VARCHAR(255) NULL,
  start_time DATETIME NULL,
  end_time DATETIME NULL
);

CREATE TABLE error_log (
  error_log_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  host_name VARCHAR(255) NULL,
  job_name VARCHAR(255) NULL,
  step_name VARCHAR(255) NULL,
  command VARCHAR(4000) NULL,
  run_in_directory VARCHAR(1000) NULL,
  error_number INT NULL,
  error_description TEXT NULL,
  log_time DATETIME NULL
);

DELIMITER //

CREATE PROCEDURE `Save Job`(IN job_id INT, IN job_name VARCHAR(255), IN enabled CHAR(1),
  IN description VARCHAR(1000), IN created_by VARCHAR(255))
BEGIN
  IF job_id = 0 THEN
    INSERT INTO job (job_name, enabled, description, date_created, created_by)
    VALUES (job_name, enabled, description, CURDATE(), created_by);
  ELSE
    UPDATE job j SET j.job_name = job_name, j.enabled = enabled, j.description = description,
      j.created_by = created_by
    WHERE j.job_id = job_id;
  END IF;
END //

CREATE PROCEDURE `Delete Job`(IN job_id INT)
BEGIN
  DELETE FROM job_step WHERE job_step.job_id = job_id;
  DELETE FROM schedule WHERE schedule.job_id = job_id;
  DELETE FROM job WHERE job.job_id = job_id;
END //

CREATE PROCEDURE `Save Job Step`(IN job_id INT, IN step_id INT, IN step_name VARCHAR(255),
  IN executable VARCHAR(1000), IN parameters VARCHAR(4000), IN run_in_directory VARCHAR(1000),
  IN escape_backslashes_in_command CHAR(1))
BEGIN
  INSERT INTO job_step (job_id, step_id, step_name, executable, parameters, run_in_directory,
    escape_backslashes_in_command)
  VALUES (job_id, step_id, step_name, executable, parameters, run_in_directory,
    escape_backslashes_in_command)
  ON DUPLICATE KEY UPDATE step_name = VALUES(step_name), executable = VALUES(executable),
    parameters = VALUES(parameters), run_in_directory = VALUES(run_in_directory),
    escape_backslashes_in_command = VALUES(escape_backslashes_in_command);
END //

CREATE PROCEDURE `Delete Job Step`(IN job_id INT, IN step_id INT)
BEGIN
  DELETE FROM job_step WHERE job_step.job_id = job_id AND job_step.step_id = step_id;
END //

CREATE PROCEDURE `Save Executable`(IN host_name VARCHAR(255), IN executable VARCHAR(500),
  IN substitute_value VARCHAR(1000))
BEGIN
  INSERT INTO host_executable (host_name, executable, substitute_value)
  VALUES (host_name, executable, substitute_value)
  ON DUPLICATE KEY UPDATE substitute_value = VALUES(substitute_value);
END //

CREATE PROCEDURE `Save Run In Directory`(IN host_name VARCHAR(255), IN run_in_directory VARCHAR(500),
  IN substitute_value VARCHAR(1000))
BEGIN
  INSERT INTO host_directory (host_name, run_in_directory, substitute_value)
  VALUES (host_name, run_in_directory, substitute_value)
  ON DUPLICATE KEY UPDATE substitute_value = VALUES(substitute_value);
END //

CREATE PROCEDURE `Save Scheduled Job`(IN schedule_id INT, IN start_date DATE, IN end_date DATE,
  IN job_id INT, IN Event_Start TIME, IN Recurring_step VARCHAR(20), IN Day_of_Week VARCHAR(50),
  IN Days_to_Wait VARCHAR(100), IN month VARCHAR(50), IN weeks_to_wait VARCHAR(10),
  IN Repeat_Every_Hour VARCHAR(10), IN Event_End TIME, IN Day_of_Month VARCHAR(100),
  IN minutes VARCHAR(10))
BEGIN
  IF schedule_id = 0 THEN
    INSERT INTO schedule (start_date, end_date, job_id, Event_Start, Recurring_step, Day_of_Week,
      Days_to_Wait, Month, Weeks_to_Wait, Repeat_Every_Hour, Event_End, Day_of_Month, Minutes)
    VALUES (start_date, end_date, job_id, Event_Start, Recurring_step, Day_of_Week, Days_to_Wait,
      month, weeks_to_wait, Repeat_Every_Hour, Event_End, Day_of_Month, minutes);
  ELSE
    UPDATE schedule s SET s.start_date = start_date, s.end_date = end_date, s.Event_Start = Event_Start,
      s.Recurring_step = Recurring_step, s.Day_of_Week = Day_of_Week, s.Days_to_Wait = Days_to_Wait,
      s.Month = month, s.Weeks_to_Wait = weeks_to_wait, s.Repeat_Every_Hour = Repeat_Every_Hour,
      s.Event_End = Event_End, s.Day_of_Month = Day_of_Month, s.Minutes = minutes
    WHERE s.schedule_id = schedule_id AND s.job_id = job_id;
  END IF;
END //

CREATE PROCEDURE `get job definition`(IN job_name VARCHAR(255), IN host_name VARCHAR(255))
BEGIN
  SELECT j.job_id, j.job_name, s.step_id, s.step_name,
    COALESCE(he.substitute_value, s.executable) AS executable, s.parameters,
    COALESCE(hd.substitute_value, s.run_in_directory) AS run_in_directory
  FROM job j
  JOIN job_step s ON s.job_id = j.job_id
  LEFT JOIN host_executable he ON he.host_name = host_name AND he.executable = s.executable
  LEFT JOIN host_directory hd ON hd.host_name = host_name AND hd.run_in_directory = s.run_in_directory
  WHERE j.job_name = job_name
  ORDER BY s.step_id;
END //

DELIMITER ;
