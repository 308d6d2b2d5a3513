-- No schema change from 1.3.0.5 to 1.3.0.6.
SELECT COUNT(*) FROM Version;
