-- No schema change from 1.4.0.3 to 1.4.0.4.
SELECT COUNT(*) FROM Version;
