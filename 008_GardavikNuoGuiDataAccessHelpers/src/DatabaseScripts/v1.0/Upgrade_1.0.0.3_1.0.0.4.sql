-- No schema change from 1.0.0.3 to 1.0.0.4.
SELECT COUNT(*) FROM Version;
