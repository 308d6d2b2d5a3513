-- No schema change from 1.5.0.22 to 1.5.0.23.
SELECT COUNT(*) FROM Version;
