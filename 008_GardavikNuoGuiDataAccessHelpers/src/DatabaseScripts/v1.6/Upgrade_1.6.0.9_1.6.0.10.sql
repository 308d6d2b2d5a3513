-- No schema change from 1.6.0.9 to 1.6.0.10.
SELECT COUNT(*) FROM Version;
