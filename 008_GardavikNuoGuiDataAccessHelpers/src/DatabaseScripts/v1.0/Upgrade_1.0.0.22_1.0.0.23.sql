-- No schema change from 1.0.0.22 to 1.0.0.23.
SELECT COUNT(*) FROM Version;
