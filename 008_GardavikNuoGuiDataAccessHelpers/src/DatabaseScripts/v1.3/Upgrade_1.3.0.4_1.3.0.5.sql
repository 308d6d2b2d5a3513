-- No schema change from 1.3.0.4 to 1.3.0.5.
SELECT COUNT(*) FROM Version;
