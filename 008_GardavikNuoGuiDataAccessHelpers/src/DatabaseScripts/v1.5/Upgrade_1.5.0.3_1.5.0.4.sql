-- No schema change from 1.5.0.3 to 1.5.0.4.
SELECT COUNT(*) FROM Version;
