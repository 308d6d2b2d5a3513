-- No schema change from 1.3.0.3 to 1.3.0.4.
SELECT COUNT(*) FROM Version;
