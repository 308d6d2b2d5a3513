-- No schema change from 1.4.0.4 to 1.4.0.5.
SELECT COUNT(*) FROM Version;
